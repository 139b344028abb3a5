using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the host's part: loads the main menu, then reads one action a line from standard input and
/// runs a frame after each (`show` only looks, and runs none). At the end of input, or when the game quits, it saves PlayerPrefs.
/// </summary>
public static class Player
{
    /// <summary>
    /// Maps each name given to enter to the collider it made, so that exit with the same name
    /// passes that same collider to Physics; a second enter under one name replaces the entry.
    /// </summary>
    static Dictionary<string, Collider> triggers = new Dictionary<string, Collider>();

    public static void Main()
    {
        // Must come before LoadScene, which looks the build index up among the registered
        // builders; index 0 is the main menu builder.
        Scenes.Register();
        SceneManager.LoadScene(0);
        // This first frame runs Start on the newly woken menu behaviours before any command is
        // read.
        Engine.Frame();
        string line;
        // quitRequested is tested before each read, so no line is run after the game quits; a null
        // from ReadLine means input ended.
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            try
            {
                if (!Act(line))
                {
                    Console.WriteLine("Can't read: " + line);
                }
            }
            catch (Exception e)
            {
                // The exception's type and message are printed, and the loop goes on; a line that
                // failed part way may already have changed the scene.
                Console.WriteLine("Can't read: " + line + " (" + e.GetType().Name + ": " + e.Message + ")");
            }
        }
        PlayerPrefs.Save();
    }

    /// <summary>Performs one typed action and the frames that follow it; false when the line can't be read.</summary>
    public static bool Act(string line)
    {
        // Runs of spaces collapse, so "wait   2" gives verb wait and arg 2; a blank line gives the
        // verb "" and falls to default, and arg is null when only a verb is given.
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string verb = words.Length > 0 ? words[0] : "";
        string arg = words.Length > 1 ? words[1] : null;
        // The ?. covers the indexer too, so bus is null in the menu scene, where FindObjectOfType
        // finds no GameManageR; drive, enter and hit then throw NullReferenceException, which Main
        // reports.
        GameObject bus = Find<GameManageR>()?.Bus[GlobalValues.activebus];
        switch (verb)
        {
            case "click":
                // Searches active objects in Live order and takes the first behaviour that has a
                // public, parameterless instance method of that name; with no arg the empty name
                // matches nothing, and the line counts as unreadable.
                MonoBehaviour owner = Engine.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>())
                    .FirstOrDefault(b => b.GetType().GetMethod(arg ?? "", BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes) != null);
                if (owner == null)
                {
                    return false;
                }
                try
                {
                    owner.GetType().GetMethod(arg, Type.EmptyTypes).Invoke(owner, null);
                }
                catch (TargetInvocationException e)
                {
                    // Invoke wraps whatever the game method throws; rethrowing the inner exception
                    // with its own stack lets Main print the game's exception type rather than
                    // TargetInvocationException.
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
                break;
            case "type":
                // The text is the trimmed line minus its first four characters (the verb), so
                // inner spaces survive: "type Big Red" sets "Big Red"; Named throws
                // InvalidOperationException when no object has that name.
                Named("nameFiled").GetComponent<InputField>().text = line.Trim().Substring(4).Trim();
                break;
            case "slide":
                Named("GraphicSetting").GetComponent<Slider>().value = Number(arg);
                break;
            case "keys":
                // Each name must be a KeyCode member (None, E, R, Escape), or Enum.Parse throws;
                // the keys are held through exactly the one frame run here, and the early return
                // keeps the shared frame below from running a second one.
                foreach (string key in words.Skip(1))
                {
                    Input.held.Add(Enum.Parse<KeyCode>(key));
                }
                Engine.Frame();
                Input.held.Clear();
                return true;
            case "wait":
                // Runs Math.Round(seconds * 60) frames, so "wait 0.5" runs 30 and "wait 0.001"
                // none; no extra frame follows.
                Engine.Run(Number(arg));
                return true;
            case "drive":
                // While its engine runs, the stub controller moves the bus forward by speed / 3.6
                // units a second, so "drive 36" covers 10 units a second; an optional third word
                // also sets the static BusController.B_engineRPM.
                bus.GetComponent<RCCCarControllerV2>().speed = Number(arg);
                if (words.Length > 2)
                {
                    BusController.B_engineRPM = Number(words[2]);
                }
                break;
            case "press":
            case "release":
                // Takes the first Buttons whose MMB equals the named enum member; First throws
                // InvalidOperationException when there is none, and an unknown member name makes
                // Enum.Parse throw.
                Buttons button = UnityEngine.Object.FindObjectsOfType<Buttons>().First(b => b.MMB == Enum.Parse<Buttons.MiniMapButtons>(arg));
                if (verb == "press")
                {
                    button.OnPointerDown(new PointerEventData());
                }
                else
                {
                    button.OnPointerUp(new PointerEventData());
                }
                break;
            case "enter":
                GameObject trigger = new GameObject(arg);
                // The trigger is named after arg and tagged with the optional third word, else
                // Untagged, and sits 100 units below the bus.
                trigger.tag = words.Length > 2 ? words[2] : "Untagged";
                trigger.transform.position = bus.transform.position + Vector3.down * 100f;
                triggers[arg] = trigger.AddComponent<BoxCollider>();
                triggers[arg].isTrigger = true;
                Physics.Enter(bus, triggers[arg]);
                break;
            case "exit":
                // Throws KeyNotFoundException when no trigger of that name was entered; only the
                // map entry is dropped, and the trigger object stays in the scene.
                Physics.Exit(bus, triggers[arg]);
                triggers.Remove(arg);
                break;
            case "hit":
                GameObject body = new GameObject(arg);
                // The body's tag is its own name, so "hit Wall" collides the bus with an object
                // named and tagged Wall.
                body.tag = arg;
                body.transform.position = bus.transform.position + Vector3.down * 100f;
                Physics.Collide(bus, body);
                break;
            case "level":
                GameManageR manager = Find<GameManageR>();
                // A fresh array of the same length clears every flag, so just one level is marked:
                // "level 3" leaves only LevelCheck[3] true; an index out of range throws after the
                // flags are already cleared.
                manager.LevelCheck = new bool[manager.LevelCheck.Length];
                manager.LevelCheck[int.Parse(arg)] = true;
                break;
            case "door":
                // The word is stored as given, with no check against any list of door states.
                Find<GameUIManager>().DoorSts = arg;
                break;
            case "show":
                // Like type, this takes the rest of the line as the name, so the name may contain
                // spaces; inactive objects are found too, because Named searches every live
                // object.
                Show(Named(line.Trim().Substring(4).Trim()));
                return true;
            default:
                return false;
        }
        // Every verb that breaks out of the switch shares this one frame, so the game reacts to
        // the change before the next line is read.
        Engine.Frame();
        return true;
    }

    /// <summary>
    /// Gives null when no object of that type exists; the bus lookup in Act depends on this through
    /// its ?. operator.
    /// </summary>
    static T Find<T>() where T : UnityEngine.Object
    {
        return UnityEngine.Object.FindObjectOfType<T>();
    }

    public static GameObject Named(string name)
    {
        // Searches every live object, active or not, and takes the first with exactly that name;
        // First throws InvalidOperationException when none matches.
        return Engine.Live().First(g => g.name == name);
    }

    static float Number(string text)
    {
        // The invariant culture fixes the decimal point, so "0.5" parses alike on any machine; bad
        // text throws FormatException, and a missing arg throws ArgumentNullException.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    /// <summary>Prints the object's state and the public fields of its components.</summary>
    static void Show(GameObject go)
    {
        // Prints activeSelf, not activeInHierarchy, so a child under a hidden parent still reads
        // active.
        Console.WriteLine(go.name + (go.activeSelf ? " active" : " inactive") + ", position " + go.transform.position + ", rotation " + go.transform.eulerAngles);
        // Transform is skipped because position and rotation are already on the first line.
        foreach (Component c in go.GetComponents<Component>().Where(c => !(c is Transform)))
        {
            // Only public instance fields are listed, not properties; fields declared on Component
            // itself are left out.
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.DeclaringType != typeof(Component)))
            {
                object value = f.GetValue(c);
                if (value is Array array)
                {
                    // Arrays print as their elements joined in brackets, such as [a, b]; a null
                    // element shows as an empty item.
                    value = "[" + string.Join(", ", array.Cast<object>()) + "]";
                }
                Console.WriteLine("  " + c.GetType().Name + "." + f.Name + " = " + value);
            }
        }
    }
}
