// Stand-in for the plugin suite's cross-platform store lookup: the store gives no price.
public class UM_InAppProduct
{
    public string LocalizedPrice = "";
}

public static class UM_InAppPurchaseManager
{
    public static UM_InAppProduct GetProductById(string id)
    {
        return new UM_InAppProduct();
    }
}
