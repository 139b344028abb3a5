/// <summary>
/// Values kept across both scenes for the whole run. LandingPage is "No" until the menu has shown
/// the landing page once.
/// </summary>
public static class GlobalValues
{
    public static string GameMode;
    public static string SeasonMode;
    public static string QualityControl;
    public static string LandingPage = "No";
    public static int activebus;
    public static bool ParkSts;
}
