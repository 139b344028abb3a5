/*
 * Builds each scene's objects in code, run by Engine.Load while its building flag is set, so no
 * Awake runs until the builder returns. Each builder adds the manager behaviours and lets Wire
 * fill their public engine-object fields with fresh objects. It then hides what should start
 * hidden and adds what Wire cannot know: colliders, tags, cameras and the links between managers.
 * Player finds objects by name, and the mini-map buttons by their MMB value. Renaming a field, or
 * changing an array size, therefore changes what a command must say.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's two scenes in place of Unity's scene files: every field that the scripts use
/// points at an object of its own, named after the field.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Index 0 is what Player loads first; loading index 1 runs Drive.
        Engine.RegisterScene(0, "MainMenu", MainMenu);
        Engine.RegisterScene(1, "Drive", Drive);
    }

    public static void MainMenu()
    {
        MainMenuUIManager menu = new GameObject("MainMenuUIManager").AddComponent<MainMenuUIManager>();
        // Only these three arrays get a size here; any other array field of engine objects keeps
        // its own length, and one that is still null would make Wire throw.
        Wire(menu, new Dictionary<string, int> { { "busObj", 3 }, { "Season", 4 }, { "L_Tier", 10 } });
        menu.UpgradeButtom.AddComponent<Button>();
        menu.UpgradeButtom.AddComponent<Image>();
        // busObj[0] is left as the only bus model showing in the menu, and every other listed
        // object starts hidden.
        foreach (GameObject hidden in new[] { menu.busObj[1], menu.busObj[2], menu.Namepanel, menu.LandingPage, menu.bgPanel, menu.map, menu.networkErrorPanel,
            menu.loadingScreen, menu.careerPanel, menu.optionPanel, menu.garragePanal, menu.GleftButton, menu.muteImage })
        {
            hidden.SetActive(false);
        }
    }

    public static void Drive()
    {
        GameUIManager ui = new GameObject("GameUIManager").AddComponent<GameUIManager>();
        // With these sizes Wire makes 18 wheel objects (4 + 6 + 8), named Wheels1[0] through
        // Wheels3[7].
        Wire(ui, new Dictionary<string, int> { { "BusProblemPanel", 2 }, { "BusDoorKnob", 2 }, { "blockInfo", 2 }, { "Wheels1", 4 }, { "Wheels2", 6 }, { "Wheels3", 8 } });
        // DoorSts is a string, so Wire leaves it null, and it is set here instead.
        ui.DoorSts = "Move";
        foreach (GameObject wheel in Join(ui.Wheels1, ui.Wheels2, ui.Wheels3))
        {
            wheel.AddComponent<WheelCollider>();
        }
        // An orthographic size of 250 shows 500 units from top to bottom, and a pitch of 90
        // degrees turns the camera's forward axis straight down, giving a top view.
        ui.MiniMapExpandCam.AddComponent<Camera>().orthographicSize = 250f;
        ui.MiniMapExpandCam.transform.eulerAngles = new Vector3(90f, 0f, 0f);

        GameManageR manager = new GameObject("GameManageR").AddComponent<GameManageR>();
        // Must be set before Wire, which fills only null single fields; otherwise the manager
        // would get a new object named S_gameUIManager instead of this scene's UI manager.
        manager.S_gameUIManager = ui;
        Wire(manager, new Dictionary<string, int> { { "Bus", 3 }, { "fuelStationArrows", 2 }, { "garageArrows", 2 }, { "GarageDoor", 3 },
            { "TutorialsSteps", 8 }, { "TutorialTrigs", 4 }, { "tutorialMaps", 3 }, { "tutorialColliders", 3 } });
        // Hides every element of the listed arrays plus four single panels; the two lines after it
        // show again only the first tutorial map and its colliders.
        foreach (GameObject hidden in Join(ui.BusProblemPanel, ui.BusDoorKnob, ui.blockInfo, manager.TutorialsSteps, manager.tutorialMaps, manager.tutorialColliders,
            new[] { ui.signalVText, ui.gasStationPanel, ui.RepairPanel, manager.TollPanel }))
        {
            hidden.SetActive(false);
        }
        manager.tutorialMaps[0].SetActive(true);
        manager.tutorialColliders[0].SetActive(true);

        // The first loop prepares all three buses: each is tagged Player and gets a 3 by 4 by 12
        // box collider, an AudioSource and its own car controller, plus one named needle object
        // for each gauge.
        RCCCarControllerV2[] cars = new RCCCarControllerV2[3];
        GameObject[] rpmNeedles = new GameObject[3], kmhNeedles = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            manager.Bus[i].tag = "Player";
            manager.Bus[i].AddComponent<BoxCollider>().size = new Vector3(3f, 4f, 12f);
            manager.Bus[i].AddComponent<AudioSource>();
            cars[i] = manager.Bus[i].AddComponent<RCCCarControllerV2>();
            rpmNeedles[i] = new GameObject("RpmNeedleMesh[" + i + "]");
            kmhNeedles[i] = new GameObject("KMHNeedleMesh[" + i + "]");
        }
        for (int i = 0; i < 3; i++)
        {
            BusController bus = manager.Bus[i].AddComponent<BusController>();
            bus.S_gameManager = manager;
            // All three BusControllers get the same three array instances, so each one holds every
            // bus's car controller and needles, not just its own.
            bus.S_RccCarController = cars;
            bus.RpmNeedleMesh = rpmNeedles;
            bus.KMHNeedleMesh = kmhNeedles;
            bus.healthConsum = 0.25f;
            // Only the bus at GlobalValues.activebus stays active, so Engine.Wake skips the other
            // two; an activebus outside 0..2 throws here.
            manager.Bus[i].SetActive(i == GlobalValues.activebus);
        }
        GameObject active = manager.Bus[GlobalValues.activebus];

        GameObject shed = new GameObject("Shed");
        shed.tag = "Shed";
        shed.AddComponent<BoxCollider>().size = new Vector3(2f, 4f, 8f);
        // TransformDirection(Vector3.right) is the bus's own right side, so the shed stands 6
        // units to the right of the active bus, whichever way the bus faces.
        shed.transform.position = active.transform.position + active.transform.TransformDirection(Vector3.right) * 6f;
        GameObject sprite = new GameObject("ShedSprite");
        sprite.AddComponent<SpriteRenderer>().color = Color.red;
        sprite.transform.SetParent(shed.transform);

        new GameObject("Camera").AddComponent<CamFollow>().Target = active;
        new GameObject("FPSCounter").AddComponent<FPSCounter>().fpsText = new GameObject("fpsText").AddComponent<Text>();
        // Makes one object per MiniMapButtons member, named after it; Player's press and release
        // find these by MMB, and S_GameUIManager ties each one to this scene's UI manager.
        foreach (Buttons.MiniMapButtons kind in Enum.GetValues(typeof(Buttons.MiniMapButtons)))
        {
            GameObject button = new GameObject(kind.ToString());
            button.AddComponent<Button>();
            Buttons mmb = button.AddComponent<Buttons>();
            mmb.MMB = kind;
            mmb.S_GameUIManager = ui;
        }
    }

    /// <summary>
    /// Points each empty engine field of the behaviour at a new object named after it; arrays get
    /// the size given, or keep their own, with elements named field[i].
    /// </summary>
    static void Wire(MonoBehaviour behaviour, Dictionary<string, int> sizes)
    {
        // Only public instance fields are seen, and fields of other types, such as string, float
        // or bool[], are left alone.
        foreach (FieldInfo field in behaviour.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type type = field.FieldType;
            if (type.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(type.GetElementType()))
            {
                // With no size in the map, the existing array is kept, but its elements are still
                // replaced by fresh objects; a null array with no size throws
                // NullReferenceException at Length.
                Array array = (Array)field.GetValue(behaviour);
                if (sizes.ContainsKey(field.Name))
                {
                    array = Array.CreateInstance(type.GetElementType(), sizes[field.Name]);
                }
                for (int i = 0; i < array.Length; i++)
                {
                    // Elements are named field[i], so Bus with size 3 gives Bus[0], Bus[1] and
                    // Bus[2], the names that Player's show command takes.
                    array.SetValue(Make(type.GetElementType(), field.Name + "[" + i + "]"), i);
                }
                field.SetValue(behaviour, array);
            }
            else if (typeof(UnityEngine.Object).IsAssignableFrom(type) && field.GetValue(behaviour) == null)
            {
                // A single field is filled only while it is null, which lets a builder set one
                // before calling Wire.
                field.SetValue(behaviour, Make(type, field.Name));
            }
        }
    }

    static UnityEngine.Object Make(Type type, string name)
    {
        if (type == typeof(GameObject))
        {
            return new GameObject(name);
        }
        if (!typeof(Component).IsAssignableFrom(type))
        {
            // Non-component engine objects, such as an AudioClip, are made by their parameterless
            // constructor; a type without one makes Activator throw MissingMethodException.
            UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
            asset.name = name;
            return asset;
        }
        // Each component gets its own holder named after the field, so the Animator for
        // GarageDoor[0] sits on an object also named GarageDoor[0].
        GameObject holder = new GameObject(name);
        if (type == typeof(Button))
        {
            holder.AddComponent<Image>();
        }
        // The field receives the component itself, and its holder object is reached through the
        // component's gameObject.
        return holder.AddComponent(type);
    }

    static List<GameObject> Join(params GameObject[][] groups)
    {
        // Copies the groups, in order, into one new list; a null group would make AddRange throw.
        List<GameObject> all = new List<GameObject>();
        foreach (GameObject[] group in groups)
        {
            all.AddRange(group);
        }
        return all;
    }
}
