using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Starts each test from cleared PlayerPrefs, timeScale 1 and a freshly built scene, and plays it
/// with the player's own actions.
/// </summary>
public static class Play
{
    static Play()
    {
        Scenes.Register();
    }

    /// <summary>A new run of the game: the main menu loaded and one frame run, as the player starts.</summary>
    public static MainMenuUIManager Menu(bool clearPrefs = true)
    {
        if (clearPrefs)
        {
            PlayerPrefs.DeleteAll();
        }
        Time.timeScale = 1f;
        Input.held.Clear();
        Application.quitRequested = false;
        GlobalValues.LandingPage = "No";
        GlobalValues.GameMode = GlobalValues.SeasonMode = GlobalValues.QualityControl = null;
        GlobalValues.activebus = 0;
        SceneManager.LoadScene(0);
        Engine.Frame();
        return UnityEngine.Object.FindObjectOfType<MainMenuUIManager>();
    }

    /// <summary>The driving scene in that mode with that bus, after a first run's menu, and one frame run.</summary>
    public static GameManageR Drive(string mode, int bus = 0)
    {
        Menu();
        GlobalValues.GameMode = mode;
        GlobalValues.activebus = bus;
        GameManageR.GAdder = 0f;
        BusController.B_engineRPM = BusController.B_smoothedNeedleRotation = 0f;
        SceneManager.LoadScene(1);
        Engine.Frame();
        return UnityEngine.Object.FindObjectOfType<GameManageR>();
    }

    /// <summary>Performs the player's typed actions, each followed by its frames.</summary>
    public static void Do(params string[] lines)
    {
        foreach (string line in lines)
        {
            Assert.True(Player.Act(line), "the player can't read: " + line);
        }
    }

    public static BusController Bus
    {
        get { return UnityEngine.Object.FindObjectOfType<BusController>(); }
    }

    /// <summary>What the screen printed while the action ran.</summary>
    public static string Screen(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter screen = new StringWriter();
        Console.SetOut(screen);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return screen.ToString();
    }
}
