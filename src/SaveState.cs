/// <summary>
/// The saved game, kept as XML in PlayerPrefs "Save" by the menu's Save and Load.
/// </summary>
[System.Serializable]
public class SaveState
{
    public float gameXP;
    public float gameCash;
    public float BusHealth;
}
