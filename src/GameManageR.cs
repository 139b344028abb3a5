using UnityEngine;

/// <summary>
/// The driving scene's manager: the buses, the level being played, the service and tutorial
/// objects, and the XP earned in this drive.
/// </summary>
public class GameManageR : MonoBehaviour
{
    public GameUIManager S_gameUIManager;
    /// <summary>
    /// Frames that G has been held on the mini-map, shared by every button.
    /// </summary>
    public static float GAdder;
    /// <summary>
    /// One entry for each level 0..14; the level being played is the one set true.
    /// </summary>
    public bool[] LevelCheck = new bool[15];
    public GameObject[] Bus;
    public GameObject TollPanel;
    public GameObject[] fuelStationArrows;
    public GameObject[] garageArrows;
    public Animator[] GarageDoor;
    public GameObject[] TutorialsSteps;
    public GameObject[] TutorialTrigs;
    public GameObject[] tutorialMaps;
    public GameObject[] tutorialColliders;
    public int TutorialSteps;
    public float currentXp;

    /// <summary>
    /// Silences the scene while a tutorial step pauses the game.
    /// </summary>
    public void DisAbleAudioSource()
    {
        foreach (AudioSource source in FindObjectsOfType<AudioSource>())
        {
            source.enabled = false;
        }
    }
}
