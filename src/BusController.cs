/*
 * Runs a player bus's game state from Unity's physics and frame callbacks: health, fuel, dashboard
 * needles, tutorial progress and route completion. FixedUpdate casts a sideways ray to find a bus
 * shed and decide whether the door knob controls appear. Trigger and collision callbacks mark
 * stops, stands and route end points, open garage doors, show fuel, repair and toll panels, and
 * apply damage and XP penalties. Update reads the health and fuel values those callbacks change,
 * stops the engine and turns wheel colliders off when either runs out, and turns the needles.
 * GlobalValues.activebus picks which bus is acted on by indexing the controller, needle and wheel
 * arrays, and the route rules depend on which LevelCheck flag the game manager holds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Must sit on the bus object tagged Player for the stop, stand and route end triggers to count,
/// because OnTriggerEnter checks this object's own tag before each of them; the other triggers and
/// collisions work with any tag.
/// </summary>
public class BusController : MonoBehaviour
{
    /// <summary>
    /// Supplies the UI manager, arrows, garage door animators, tutorial objects and level flags;
    /// Update uses it every frame, so it must be assigned before the first frame.
    /// </summary>
    public GameManageR S_gameManager;
    /// <summary>
    /// Indexed by GlobalValues.activebus; the controller at that index supplies the speed and
    /// engine state used for fuel drain, the speed needle and collision damage.
    /// </summary>
    public RCCCarControllerV2[] S_RccCarController;

    /// <summary>
    /// Route end flags for the trigger objects BusInsPointS and BusInsPointB; depending on the
    /// level, one is set on arrival and the other requires it plus a set of stops.
    /// </summary>
    public bool busStopS, busStopB;
    /// <summary>
    /// Static, so the values are shared by every instance and kept across scene loads; Awake sets
    /// Doorknob to true each time a bus wakes.
    /// </summary>
    public static bool levelReset, Doorknob = false;
    /// <summary>
    /// True while the sideways ray sees a bus shed whose marker is exactly red; stop and stand
    /// triggers read it to set busStopCol.
    /// </summary>
    public bool BusSide;
    /// <summary>
    /// Gate for showing the door knob controls in FixedUpdate. A stop or stand trigger sets it
    /// while BusSide is true, and FLPark sets it while the door is moving or open. Every trigger
    /// exit clears it.
    /// </summary>
    public bool busStopCol;

    /// <summary>
    /// One needle object per bus index; only the entry at GlobalValues.activebus is rotated.
    /// </summary>
    public GameObject[] RpmNeedleMesh;
    public GameObject[] KMHNeedleMesh;

    /// <summary>
    /// BusHealth and gas are fractions of full, with 1 meaning full, and Update treats zero or less
    /// as broken down or empty. healthConsum is the health lost per qualifying collision.
    /// </summary>
    public float BoundaryCount, BusHealth, gas, healthConsum;
    /// <summary>
    /// Counts red light triggers entered in Carrior mode; each one also costs 25 XP.
    /// </summary>
    public float TrafficViolation;
    /// <summary>
    /// The sizes match the trigger names: 56 entries for BS0..BS55 and 7 for BusStand1..BusStand7.
    /// </summary>
    public bool[] totalStops = new bool[56];
    /// <summary>
    /// Stand n sets index n - 1, so BusStand1 is index 0 and BusStand7 is index 6.
    /// </summary>
    public bool[] totalBusStands = new bool[7];

    /// <summary>
    /// Needle angles in degrees, recomputed each Update from engine RPM and the active bus's speed.
    /// </summary>
    public static float B_KMHNeedleRotation;
    public static float B_RPMNeedleRotation;
    /// <summary>
    /// Keeps the eased RPM needle angle between frames, so the needle moves toward its target
    /// instead of jumping.
    /// </summary>
    public static float B_smoothedNeedleRotation;
    /// <summary>
    /// Read each Update to aim the RPM needle; this class only reads it.
    /// </summary>
    public static float B_engineRPM;
    /// <summary>
    /// Number of the last BS stop trigger entered; bus stand triggers leave it unchanged.
    /// </summary>
    public int CurrentStop;
    /// <summary>
    /// Set to "Right" or "Left" by the toll colliders when the toll panel opens, and kept until the
    /// next toll collider is entered.
    /// </summary>
    public string TollGateSide;

    /// <summary>
    /// Runs before Start on every load, so the static Doorknob is true again after a scene reload
    /// even if other code turned it off.
    /// </summary>
    void Awake()
    {
       
        Doorknob = true;
    }

    void Start()
    {
        // Clears all stop and stand flags before anything else, so values saved in the scene or
        // left from earlier play do not count toward a route.
        CheckPointReset();

        // The tutorial starts with a damaged bus at 0.75, so the repair panel condition BusHealth
        // < 1 holds from the start. Collisions never lower health in Tutorial mode, because
        // OnCollisionEnter only handles Carrior and Free.
        if (GlobalValues.GameMode == "Tutorial")
        {
            BusHealth = 0.75f;
        }
        else
        {
            BusHealth = 1f;
        }

        // Full tank; Update's drain rates are per second against this scale.
        gas = 1f;


        GlobalValues.ParkSts = true;
    }


    /// <summary>
    /// Runs at the physics rate, so the shed check stays in step with the trigger callbacks that
    /// read BusSide and set busStopCol.
    /// </summary>
    public void FixedUpdate()
    {
        RaycastHit Bdoor;

        // The ray starts at the bus's pivot and points along its local right. Raycast with no
        // distance has unlimited range and returns only the first collider hit.
        Ray Doors = new Ray(transform.position, transform.TransformDirection(Vector3.right));
        Debug.DrawRay(transform.position, Vector3.right, Color.blue, 2);
        // With no hit at all, BusSide and the knobs keep their last state.
        if (Physics.Raycast(Doors, out Bdoor))
        {
            if (Bdoor.collider.transform.CompareTag("Shed"))
            {
                // A closed door turns the shed marker green before the colour test below, so in
                // the same step the green branch runs and the knobs hide.
                if (S_gameManager.S_gameUIManager.DoorSts == "Close")
                {
                    Bdoor.collider.GetComponentInChildren<SpriteRenderer>().color = Color.green;
                }

                // The exact colour decides the branch: red sets BusSide and may show the knobs,
                // and green clears both. Any other colour changes nothing.
                if (Bdoor.collider.GetComponentInChildren<SpriteRenderer>().color == Color.red)
                {
                    print("red");
                    BusSide = true;
                    // Knobs need both the red marker and busStopCol, which comes from a stop or
                    // stand trigger or an FLPark trigger.
                    if (busStopCol)
                    {
                        S_gameManager.S_gameUIManager.BusDoorKnob[0].SetActive(true);
                        S_gameManager.S_gameUIManager.BusDoorKnob[1].SetActive(true);

                    }
                }
                else if (Bdoor.collider.GetComponentInChildren<SpriteRenderer>().color == Color.green)
                {
                    BusSide = false;
                    S_gameManager.S_gameUIManager.BusDoorKnob[0].SetActive(false);
                    S_gameManager.S_gameUIManager.BusDoorKnob[1].SetActive(false);
                }
            }
            else
            {
                // A first hit on any collider not tagged Shed means the bus is not beside a shed.
                BusSide = false;
            }
        }
    }

    void Update()
    {
        // The health branch runs first. At zero or below it opens problem panel 0, stops a running
        // engine and turns off every wheel collider of the active bus.
        if (BusHealth <= 0)
        {
            S_gameManager.S_gameUIManager.BusProblemPanel[0].SetActive(true);
            // The engineRunning check keeps KillOrStartEngine from being called on an already
            // stopped engine every frame.
            if (S_RccCarController[GlobalValues.activebus].engineRunning)
            {
                S_RccCarController[GlobalValues.activebus].KillOrStartEngine();
            }

            // Wheel counts per bus index are 4 for bus 0, 6 for bus 1 and 8 for bus 2, and the
            // Wheels arrays must hold at least that many entries. Any other activebus leaves the
            // wheels untouched.
            if (GlobalValues.activebus == 0)
            {
                for (int i = 0; i < 4; i++)
                {
                    S_gameManager.S_gameUIManager.Wheels1[i].GetComponent<WheelCollider>().enabled = false;
                }
            }

            if (GlobalValues.activebus == 1)
            {
                for (int i = 0; i < 6; i++)
                {
                    S_gameManager.S_gameUIManager.Wheels2[i].GetComponent<WheelCollider>().enabled = false;
                }
            }

            if (GlobalValues.activebus == 2)
            {
                for (int i = 0; i < 8; i++)
                {
                    S_gameManager.S_gameUIManager.Wheels3[i].GetComponent<WheelCollider>().enabled = false;
                }
            }
        }
        else if (BusHealth > 0)
        {
            // Health above zero hides panel 0 and turns the wheel colliders back on every frame,
            // and the fuel check below can still undo this in the same frame.
            S_gameManager.S_gameUIManager.BusProblemPanel[0].SetActive(false);

            if (GlobalValues.activebus == 0)
            {
                for (int i = 0; i < 4; i++)
                {
                    S_gameManager.S_gameUIManager.Wheels1[i].GetComponent<WheelCollider>().enabled = true;
                }
            }

            if (GlobalValues.activebus == 1)
            {
                for (int i = 0; i < 6; i++)
                {
                    S_gameManager.S_gameUIManager.Wheels2[i].GetComponent<WheelCollider>().enabled = true;
                }
            }

            if (GlobalValues.activebus == 2)
            {
                for (int i = 0; i < 8; i++)
                {
                    S_gameManager.S_gameUIManager.Wheels3[i].GetComponent<WheelCollider>().enabled = true;
                }
            }
        }

        // The fuel check runs after the health check with the same wheel arrays. It turns the
        // wheel colliders back on only while health is above zero too.
        if (gas <= 0)
        {
            // With health 0.5 and gas 0, the health branch turns the wheels on, then this branch
            // turns them off, so they end off. With health 0 and gas 0.4, the health branch turns
            // them off, and the else-if below needs health above zero, so they stay off and panel
            // 1 keeps its last state.
            S_gameManager.S_gameUIManager.BusProblemPanel[1].SetActive(true);
            if (S_RccCarController[GlobalValues.activebus].engineRunning)
            {
                S_RccCarController[GlobalValues.activebus].KillOrStartEngine();
            }

            if (GlobalValues.activebus == 0)
            {
                for (int i = 0; i < 4; i++)
                {
                    S_gameManager.S_gameUIManager.Wheels1[i].GetComponent<WheelCollider>().enabled = false;
                }
            }

            if (GlobalValues.activebus == 1)
            {
                for (int i = 0; i < 6; i++)
                {
                    S_gameManager.S_gameUIManager.Wheels2[i].GetComponent<WheelCollider>().enabled = false;
                }
            }

            if (GlobalValues.activebus == 2)
            {
                for (int i = 0; i < 8; i++)
                {
                    S_gameManager.S_gameUIManager.Wheels3[i].GetComponent<WheelCollider>().enabled = false;
                }
            }
        }
        else if (gas > 0 && BusHealth > 0)
        {
            S_gameManager.S_gameUIManager.BusProblemPanel[1].SetActive(false);
            if (GlobalValues.activebus == 0)
            {
                for (int i = 0; i < 4; i++)
                {
                    S_gameManager.S_gameUIManager.Wheels1[i].GetComponent<WheelCollider>().enabled = true;
                }
            }

            if (GlobalValues.activebus == 1)
            {
                for (int i = 0; i < 6; i++)
                {
                    S_gameManager.S_gameUIManager.Wheels2[i].GetComponent<WheelCollider>().enabled = true;
                }
            }

            if (GlobalValues.activebus == 2)
            {
                for (int i = 0; i < 8; i++)
                {
                    S_gameManager.S_gameUIManager.Wheels3[i].GetComponent<WheelCollider>().enabled = true;
                }
            }
        }

        // The RPM needle angle is RPM / 50, so 2500 RPM gives 50 degrees. The speed needle maps
        // 360 onto 470 degrees, so a speed of 180 gives 180 / 360 * 470 = 235 degrees.
        B_RPMNeedleRotation = B_engineRPM / 50;
        B_KMHNeedleRotation = (S_RccCarController[GlobalValues.activebus].speed / 360) * 470f;



        // Only the RPM needle is eased: each frame it covers Time.deltaTime * 5 of the remaining
        // gap, about 8% at 60 frames per second. The speed needle is set directly.
        B_smoothedNeedleRotation = Mathf.Lerp(B_smoothedNeedleRotation, B_RPMNeedleRotation, Time.deltaTime * 5f);
        // Keeps the needle's x and y angles and writes the negated angle to z.
        RpmNeedleMesh[GlobalValues.activebus].transform.eulerAngles = new Vector3(RpmNeedleMesh[GlobalValues.activebus].transform.eulerAngles.x, RpmNeedleMesh[GlobalValues.activebus].transform.eulerAngles.y, -B_smoothedNeedleRotation);

        KMHNeedleMesh[GlobalValues.activebus].transform.eulerAngles = new Vector3(KMHNeedleMesh[GlobalValues.activebus].transform.eulerAngles.x, KMHNeedleMesh[GlobalValues.activebus].transform.eulerAngles.y, -B_KMHNeedleRotation);

        // Fuel drains only while the engine runs, at one of three rates by speed. Nothing here
        // clamps it at zero, so it can end slightly negative, and the <= 0 check in Update still
        // catches that.
        if (S_RccCarController[GlobalValues.activebus].engineRunning)
        {
            if (S_RccCarController[GlobalValues.activebus].speed >= 10 && S_RccCarController[GlobalValues.activebus].speed < 100f)
            {
                // From 10 km/h to under 100 km/h, a full tank lasts 1 / 0.0025 = 400 seconds.
                gas -= 0.0025f * Time.deltaTime;
            }
            else if (S_RccCarController[GlobalValues.activebus].speed < 10f)
            {
                // Under 10 km/h the drain is 50 times smaller: a full tank would last 20000
                // seconds.
                gas -= 0.00005f * Time.deltaTime;
            }
            else if (S_RccCarController[GlobalValues.activebus].speed >= 100f)
            {
                // At 100 km/h and above the drain is 0.008 per second, so a full tank lasts 1 /
                // 0.008 = 125 seconds.
                gas -= 0.008f * Time.deltaTime;
            }
        }
    }

    /// <summary>
    /// Clears both route end flags and every stop and stand.
    /// </summary>
    public void CheckPointReset()
    {
        busStopB = busStopS = false;
        // The loops use the arrays' current lengths, so arrays resized in the inspector are
        // cleared in full.
        for (int i = 0; i < totalBusStands.Length; i++)
        {
            totalBusStands[i] = false;
        }
        for (int i = 0; i < totalStops.Length; i++)
        {
            totalStops[i] = false;
        }
    }

    /// <summary>
    /// Shows block notice 0 for five seconds of scaled time, and WaitForSeconds does not advance
    /// while Time.timeScale is 0. Each Block1 collision starts its own coroutine, so after repeated
    /// hits the notice hides five seconds after the first one.
    /// </summary>
    IEnumerator Block1()
    {
        S_gameManager.S_gameUIManager.blockInfo[0].SetActive(true);

        yield return new WaitForSeconds(5f);

        S_gameManager.S_gameUIManager.blockInfo[0].SetActive(false);
    }

    /// <summary>
    /// Same timing as Block1, for block notice 1.
    /// </summary>
    IEnumerator Block2()
    {
        S_gameManager.S_gameUIManager.blockInfo[1].SetActive(true);

        yield return new WaitForSeconds(5f);

        S_gameManager.S_gameUIManager.blockInfo[1].SetActive(false);
    }

    /// <summary>
    /// Flashes the signal violation text for one second of scaled time after a red light entry in
    /// OnTriggerEnter.
    /// </summary>
    IEnumerator TVText()
    {
        S_gameManager.S_gameUIManager.signalVText.SetActive(true);

        yield return new WaitForSeconds(1f);

        S_gameManager.S_gameUIManager.signalVText.SetActive(false);
    }

    /// <summary>
    /// Runs every physics step while a trigger overlaps, so the panels and flags here follow the
    /// current state. For example, the repair panel hides as soon as health reaches 1 while the bus
    /// is still in the service area.
    /// </summary>
    public void OnTriggerStay(Collider col)
    {
        if (col.transform.CompareTag("FLPark"))
        {
            // busStopCol follows the door state each step: it is true with DoorSts "Move" or
            // "Open", and false with any other state, including "Close".
            if (S_gameManager.S_gameUIManager.DoorSts == "Move" || S_gameManager.S_gameUIManager.DoorSts == "Open")
            {
                busStopCol = true;
            }
            else
            {
                busStopCol = false;
            }
        }
        if (col.transform.CompareTag("Gas"))
        {
            // Fuel station arrows stay hidden while the bus is in the area, and the gas exit shows
            // them again.
            for (int i = 0; i < S_gameManager.fuelStationArrows.Length; i++)
            {
                S_gameManager.fuelStationArrows[i].SetActive(false);
            }
            // The panel shows only below 0.9 fuel: at 0.85 it shows, and at 0.95 it hides. This
            // runs every step, so it hides once gas reaches 0.9 while the bus is still in the
            // area.
            if (gas < 0.9f)
            {
                S_gameManager.S_gameUIManager.gasStationPanel.SetActive(true);
            }
            else
            {
                S_gameManager.S_gameUIManager.gasStationPanel.SetActive(false);
            }
            
        }
        // Garage doors are held open every step while the bus is inside. CloseG is cleared before
        // OpenG is set, and GarageDoor needs at least three animators.
        if (col.transform.CompareTag("Garage"))
        {
            for (int i = 0; i < S_gameManager.garageArrows.Length; i++)
            {
                S_gameManager.garageArrows[i].SetActive(false);
            }
            for (int i = 0; i < 3; i++)
            {
                S_gameManager.GarageDoor[i].SetBool("CloseG", false);
            }

            for (int i = 0; i < 3; i++)
            {
                S_gameManager.GarageDoor[i].SetBool("OpenG", true);
            }
        }
        if (col.transform.CompareTag("Service"))
        {
            if (BusHealth < 1)
            {
                S_gameManager.S_gameUIManager.RepairPanel.SetActive(true);
            }
            else
            {
                S_gameManager.S_gameUIManager.RepairPanel.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Closes the three garage doors three seconds of scaled time after the bus leaves. If the bus
    /// comes back sooner, the coroutine still closes them, but OnTriggerStay sets OpenG again on
    /// the next physics step while the bus is inside.
    /// </summary>
    IEnumerator GDoorClose()
    {
        yield return new WaitForSeconds(3f);

        for (int i = 0; i < 3; i++)
        {
            S_gameManager.GarageDoor[i].SetBool("OpenG", false);
        }

        for (int i = 0; i < 3; i++)
        {
            S_gameManager.GarageDoor[i].SetBool("CloseG", true);
        }
    }

    public void OnTriggerExit(Collider col)
    {
        // Leaving any trigger clears both flags, so the knobs cannot be shown again until a stop,
        // stand or FLPark trigger sets busStopCol anew.
        busStopCol = false;
        BusSide = false;

        if (col.transform.CompareTag("Gas"))
        {
            for (int i = 0; i < S_gameManager.fuelStationArrows.Length; i++)
            {
                S_gameManager.fuelStationArrows[i].SetActive(true);
            }
            S_gameManager.S_gameUIManager.gasStationPanel.SetActive(false);
            // Tutorial refuel step, only from step 5: pauses the game and moves the map and collider
            // guides from stage 1 to stage 2. The shown tutorial panel has to restore timeScale.
            if (GlobalValues.GameMode == "Tutorial" && S_gameManager.TutorialSteps == 5)
            {
                S_gameManager.TutorialsSteps[7].SetActive(true);
                Time.timeScale = 0;
                S_gameManager.DisAbleAudioSource();
                S_gameManager.tutorialMaps[1].SetActive(false);
                S_gameManager.tutorialMaps[2].SetActive(true);
                S_gameManager.tutorialColliders[1].SetActive(false);
                S_gameManager.tutorialColliders[2].SetActive(true);
                S_gameManager.TutorialSteps = 6;
            }
        }
        if (col.transform.CompareTag("FLPark"))
        {
            // Leaving an FLPark area resets the door state to "Move", which OnTriggerStay treats
            // like an open door on the next FLPark contact.
            S_gameManager.S_gameUIManager.DoorSts = "Move";
            busStopCol = false;
            BusSide = false;
        }

        if (col.transform.CompareTag("Garage"))
        {
            // Starts the delayed close, so the doors stay open for three more seconds.
            StartCoroutine(GDoorClose());

            // Advances only from tutorial step 3, so driving through the garage again later does
            // not repeat this step.
            if (GlobalValues.GameMode == "Tutorial" && S_gameManager.TutorialSteps == 3)
            {
                // Shows tutorial panel 5, pauses the game and swaps the map and collider guides
                // from stage 0 to stage 1. TutorialSteps then jumps from 3 to 5, the value Trig5
                // also sets and the gas exit checks.
                S_gameManager.TutorialsSteps[5].SetActive(true);
                Time.timeScale = 0;
                S_gameManager.DisAbleAudioSource();
                S_gameManager.tutorialMaps[0].SetActive(false);
                S_gameManager.tutorialMaps[1].SetActive(true);
                S_gameManager.tutorialColliders[0].SetActive(false);
                S_gameManager.tutorialColliders[1].SetActive(true);
                S_gameManager.DisAbleAudioSource();
                S_gameManager.TutorialSteps = 5;
            }

            for (int i = 0; i < S_gameManager.garageArrows.Length; i++)
            {
                S_gameManager.garageArrows[i].SetActive(true);
            }
        }

        // Both panels hide after any trigger exit, even one unrelated to fuel or repair.
        S_gameManager.S_gameUIManager.gasStationPanel.SetActive(false);
        S_gameManager.S_gameUIManager.RepairPanel.SetActive(false);

    }

    public void OnCollisionEnter(Collision cols)
    {



        // Block notices start for any collision tagged Block1 or Block2, whatever the speed or
        // mode.
        if (cols.transform.CompareTag("Block1"))
        {
            StartCoroutine(Block1());
        }

        if (cols.transform.CompareTag("Block2"))
        {
            StartCoroutine(Block2());
        }



        // Damage applies only to hits on objects not tagged Environ, at 15 or more on the active
        // bus's speed, and only in the Carrior and Free modes. For example, with healthConsum
        // 0.25, full health reaches 0 on the fourth hit, and Update then shows problem panel 0.
        if (!cols.transform.CompareTag("Environ"))
        {
            if (GlobalValues.GameMode == "Carrior")
            {
                if (S_RccCarController[GlobalValues.activebus].speed >= 15f)
                {
                    // Health loss is the same for each bus, and only the XP penalty differs: 50,
                    // 40 or 30 for bus 0, 1 or 2. Building hits cost health but no XP, and an
                    // activebus outside 0 to 2 takes no damage.
                    if (GlobalValues.activebus == 0)
                    {
                        BusHealth -= healthConsum;
                        if (!cols.transform.CompareTag("Building"))
                        {
                            S_gameManager.currentXp -= 50;
                        }
                    }
                    else if (GlobalValues.activebus == 1)
                    {
                        BusHealth -= healthConsum;
                        if (!cols.transform.CompareTag("Building"))
                        {
                            S_gameManager.currentXp -= 40;
                        }
                    }
                    else if (GlobalValues.activebus == 2)
                    {
                        BusHealth -= healthConsum;
                        if (!cols.transform.CompareTag("Building"))
                        {
                            S_gameManager.currentXp -= 30;
                        }
                    }
                }
            }
            else if (GlobalValues.GameMode == "Free")
            {
                // Free mode costs health only, with no XP penalty.
                if (S_RccCarController[GlobalValues.activebus].speed >= 15f)
                {
                    if (GlobalValues.activebus == 0)
                    {
                        BusHealth -= healthConsum;
                    }
                    else if (GlobalValues.activebus == 1)
                    {
                        BusHealth -= healthConsum;
                    }
                    else if (GlobalValues.activebus == 2)
                    {
                        BusHealth -= healthConsum;
                    }
                }
            }
        }
    }

    public void OnTriggerEnter(Collider col)
    {
        // Each tag has its own if, so one collider that matches several conditions runs all of
        // them. Trig1 slows the game to half speed, while Trig2, Trig3 and Trig5 set timeScale to
        // 0. Each hides its entry in TutorialTrigs.
        if (col.transform.CompareTag("Trig1"))
        {
            S_gameManager.TutorialsSteps[2].SetActive(true);
            S_gameManager.TutorialTrigs[0].SetActive(false);
            Time.timeScale = 0.5f;
            S_gameManager.DisAbleAudioSource();
        }

        if (col.transform.CompareTag("Trig2"))
        {
            S_gameManager.TutorialsSteps[3].SetActive(true);
            S_gameManager.TutorialTrigs[1].SetActive(false);
            // TutorialSteps is set to the value the garage exit and later checks test. Trig3 sets
            // 3, which the garage exit expects before moving on.
            S_gameManager.TutorialSteps = 2;
            Time.timeScale = 0;
            S_gameManager.DisAbleAudioSource();
        }

        if (col.transform.CompareTag("Trig3"))
        {
            S_gameManager.TutorialSteps = 3;
            S_gameManager.TutorialsSteps[4].SetActive(true);
            S_gameManager.TutorialTrigs[2].SetActive(false);
            Time.timeScale = 0;
            S_gameManager.DisAbleAudioSource();
        }

        // Trig5 sets TutorialSteps to 5, the value the gas station exit needs to move the tutorial
        // to step 6. The garage exit also sets 5, so either path leaves the refuel step ready.
        if (col.transform.CompareTag("Trig5"))
        {
            S_gameManager.TutorialsSteps[6].SetActive(true);
            S_gameManager.TutorialTrigs[3].SetActive(false);
            S_gameManager.TutorialSteps = 5;
            Time.timeScale = 0;
            S_gameManager.DisAbleAudioSource();
        }

        // Both toll colliders open the same panel, and entering one after the other overwrites
        // TollGateSide.
        if (col.transform.CompareTag("RightTollCollider"))
        {
            S_gameManager.TollPanel.SetActive(true);
            TollGateSide = "Right";
        }

        if (col.transform.CompareTag("LeftTollCollider"))
        {
            S_gameManager.TollPanel.SetActive(true);
            TollGateSide = "Left";
        }

        // Does the same door opening as OnTriggerStay, on entry, so the doors start opening on the
        // first contact.
        if (col.transform.CompareTag("Garage"))
        {
            for (int i = 0; i < S_gameManager.garageArrows.Length; i++)
            {
                S_gameManager.garageArrows[i].SetActive(false);
            }
            for (int i = 0; i < 3; i++)
            {
                S_gameManager.GarageDoor[i].SetBool("CloseG", false);
            }

            for (int i = 0; i < 3; i++)
            {
                S_gameManager.GarageDoor[i].SetBool("OpenG", true);
            }
        }

        // On entry the repair panel only opens; OnTriggerStay and OnTriggerExit handle hiding it.
        if (col.transform.CompareTag("Service"))
        {
            if (BusHealth < 1)
            {
                S_gameManager.S_gameUIManager.RepairPanel.SetActive(true);
            }

        }

        // The red light check matches the collider's object name, not its tag, and only in Carrior
        // mode. Each entry counts once: one violation, 25 XP off and the one-second text, plus a
        // sound when the Audio preference is "On".
        if (col.transform.name.Equals("Red") && GlobalValues.GameMode == "Carrior")
        {

            if (PlayerPrefs.GetString("Audio") == "On")
            {
                AudioSource.PlayClipAtPoint(S_gameManager.S_gameUIManager.XpMinus, S_gameManager.Bus[GlobalValues.activebus].transform.position);
            }


            StartCoroutine(TVText());
            TrafficViolation++;
            S_gameManager.currentXp -= 25;
        }

        if (col.transform.CompareTag("Gas"))
        {
            for (int i = 0; i < S_gameManager.fuelStationArrows.Length; i++)
            {
                S_gameManager.fuelStationArrows[i].SetActive(false);

            }
            if (gas < 0.9f)
            {
                S_gameManager.S_gameUIManager.gasStationPanel.SetActive(true);
            }
            else
            {
                S_gameManager.S_gameUIManager.gasStationPanel.SetActive(false);
            }
        }

        // Handles route end S. The else-if chain takes the first true LevelCheck flag, so only one
        // level's rule applies. Levels 1, 3, 5, 7 and 9 need busStopB plus that level's stops, and
        // levels 0, 2, 4, 6, 8 and 10 set it on arrival. With stops missing nothing changes, and
        // the bus can return later.
        if (transform.CompareTag("Player") && col.transform.name.Equals("BusInsPointS"))
        {
            if (S_gameManager.LevelCheck[1])
            {
                // For level 1, once B is reached and stops 17, 16, 1, 3, 45, 6, 34, 35 and 38 have
                // all been visited in any order, arriving here sets busStopS.
                if (busStopB && totalStops[17] && totalStops[16] && totalStops[1] && totalStops[3] && totalStops[45] && totalStops[6] && totalStops[34] && totalStops[35] && totalStops[38])
                {
                    busStopS = true;
                    print(busStopS + "S");
                }
            }
            else if (S_gameManager.LevelCheck[3])
            {
                if (busStopB && totalStops[34] && totalStops[5] && totalStops[31] && totalStops[20] && totalStops[10] && totalStops[38] && totalStops[27] && totalStops[39])
                {
                    busStopS = true;
                    print(busStopS + "S");
                }
            }
            else if (S_gameManager.LevelCheck[5])
            {
                if (busStopB && totalStops[17] && totalStops[33] && totalStops[34] && totalStops[32] && totalStops[19] && totalStops[9] && totalStops[38] && totalStops[40] && totalStops[41] && totalStops[43] && totalStops[44] && totalStops[28])
                {
                    busStopS = true;
                    print(busStopS + "S");
                }
            }
            else if (S_gameManager.LevelCheck[7])
            {
                if (busStopB && totalStops[32] && totalStops[35] && totalStops[26] && totalStops[21] && totalStops[22] && totalStops[23] && totalStops[24] && totalStops[25] && totalStops[53] && totalStops[36] && totalStops[27])
                {
                    busStopS = true;
                    print(busStopS + "S");
                }
            }
            else if (S_gameManager.LevelCheck[9])
            {
                if (busStopB && totalStops[33] && totalStops[18] && totalStops[32] && totalStops[19] && totalStops[9] &&
                    totalStops[26] && totalStops[21] && totalStops[22] && totalStops[23] && totalStops[24] && totalStops[25] && totalStops[53] && totalStops[37]
                     && totalStops[47] && totalStops[4] && totalStops[30] && totalStops[29] && totalStops[27])
                {
                    busStopS = true;
                    print(busStopS + "S");
                }
            }
            else if (S_gameManager.LevelCheck[0] || S_gameManager.LevelCheck[2] || S_gameManager.LevelCheck[4] || S_gameManager.LevelCheck[6] || S_gameManager.LevelCheck[8] || S_gameManager.LevelCheck[10])
            {
                // On these levels arrival alone sets busStopS, which their B rule or, on level 10,
                // BusStand2 then requires.
                busStopS = true;
                print(busStopS + "S");
            }

        }

        // Route end B mirrors S. Levels 0, 2, 4, 6 and 8 need busStopS and their stops, and levels
        // 1, 3, 5, 7 and 9 set it on arrival. Level 14 needs stands 1 to 3 and its stops but not
        // busStopS. LevelCheck 10 to 13 have no branch here.
        if (transform.CompareTag("Player") && col.transform.name.Equals("BusInsPointB"))
        {
            if (S_gameManager.LevelCheck[0])
            {
                if (busStopS && totalStops[12] && totalStops[11] && totalStops[37] && totalStops[47] && totalStops[4] && totalStops[45] && totalStops[6] && totalStops[34])
                {
                    busStopB = true;
                    print(busStopB + "B");
                }
            }
            else if (S_gameManager.LevelCheck[2])
            {
                if (busStopS && totalStops[1] && totalStops[31] && totalStops[20] && totalStops[46] && totalStops[5] && totalStops[7] && totalStops[17] && totalStops[16] && totalStops[14] && totalStops[13] && totalStops[47] && totalStops[4])
                {
                    busStopB = true;
                    print(busStopB + "B");
                }
            }
            else if (S_gameManager.LevelCheck[4])
            {
                if (busStopS && totalStops[42] && totalStops[43] && totalStops[31] && totalStops[20] && totalStops[29] && totalStops[11] && totalStops[36] && totalStops[46] && totalStops[5] && totalStops[45] && totalStops[6])
                {
                    busStopB = true;
                    print(busStopB + "B");
                }
            }
            else if (S_gameManager.LevelCheck[6])
            {
                if (busStopS && totalStops[11] && totalStops[26] && totalStops[21] && totalStops[22] && totalStops[23] && totalStops[24] && totalStops[25] && totalStops[53] && totalStops[36] && totalStops[47] && totalStops[4])
                {
                    busStopB = true;
                    print(busStopB + "B");
                }
            }
            else if (S_gameManager.LevelCheck[8])
            {
                if (busStopS && totalStops[0] && totalStops[2] && totalStops[44] && totalStops[33] && totalStops[18] && totalStops[35] && totalStops[26] && totalStops[21] && totalStops[22] && totalStops[23] && totalStops[24] && totalStops[25] && totalStops[53] && totalStops[37] && totalStops[47] && totalStops[4])
                {
                    busStopB = true;
                    print(busStopB + "B");
                }
            }
            else if (S_gameManager.LevelCheck[14])
            {
                if (totalBusStands[0] && totalBusStands[1] && totalBusStands[2] && totalStops[37] && totalStops[47] && totalStops[5] && totalStops[45] && totalStops[6] && totalStops[17] && totalStops[16] && totalStops[1] && totalStops[3])
                {
                    busStopB = true;
                    print(busStopB + "B");
                }
            }
            else if (S_gameManager.LevelCheck[1] || S_gameManager.LevelCheck[3] || S_gameManager.LevelCheck[5] || S_gameManager.LevelCheck[7] || S_gameManager.LevelCheck[9])
            {
                busStopB = true;
                print(busStopB + "B");
            }

            // In Tutorial mode B is set on any arrival, after and regardless of the level rules.
            if (GlobalValues.GameMode == "Tutorial")
            {
                busStopB = true;
            }

        }

        // Each BS trigger sets its flag and stores its number in CurrentStop. If the ray currently
        // sees a red shed, it also sets busStopCol so FixedUpdate can show the knobs. Re-entering
        // a stop only repeats this, and flags stay set until CheckPointReset. BS0 is required only
        // by level 8's B rule.
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS0"))
        {
            totalStops[0] = true;
            CurrentStop = 0;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[0] + "0");

        }

        // Required by level 1's S rule and by the B rules of levels 2 and 14.
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS1"))
        {
            totalStops[1] = true;
            CurrentStop = 1;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[1] + "1");

        }


        // Required only by level 8's B rule.
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS2"))
        {
            totalStops[2] = true;
            CurrentStop = 2;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[2] + "2");

        }

        // The statements run in a different order from BS0, with the same result. Required by
        // level 1's S rule and level 14's B rule.
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS3"))
        {
            totalStops[3] = true;
            print(totalStops[3] + "3");

            if (BusSide)
            {
                busStopCol = true;
            }

            CurrentStop = 3;
        }

        if (transform.CompareTag("Player") && col.transform.name.Equals("BS4"))
        {
            totalStops[4] = true;
            print(totalStops[4] + "4");

            if (BusSide)
            {
                busStopCol = true;
            }

            CurrentStop = 4;
        }

        // Required by level 3's S rule and by the B rules of levels 2, 4 and 14.
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS5"))
        {
            CurrentStop = 5;
            totalStops[5] = true;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[5] + "5");

        }

        if (transform.CompareTag("Player") && col.transform.name.Equals("BS6"))
        {
            totalStops[6] = true;
            CurrentStop = 6;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[6] + "6");

        }


        // Required only by level 2's B rule.
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS7"))
        {
            totalStops[7] = true;
            CurrentStop = 7;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[7] + "7");

        }

        if (transform.CompareTag("Player") && col.transform.name.Equals("BS8"))
        {
            totalStops[8] = true;
            CurrentStop = 8;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[8] + "8");

        }

        // Required by the S rules of levels 5 and 9.
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS9"))
        {
            totalStops[9] = true;
            CurrentStop = 9;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[9] + "9");
        }

        // Required only by level 3's S rule.
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS10"))
        {
            totalStops[10] = true;
            print(totalStops[10] + "10");

            if (BusSide)
            {
                busStopCol = true;
            }

            CurrentStop = 10;
        }


        if (transform.CompareTag("Player") && col.transform.name.Equals("BS11"))
        {
            totalStops[11] = true;
            CurrentStop = 11;
            print(totalStops[11] + "11");

            if (BusSide)
            {
                busStopCol = true;
            }

        }

        // Required only by level 0's B rule.
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS12"))
        {
            totalStops[12] = true;
            CurrentStop = 12;
            print(totalStops[12] + "12");

            if (BusSide)
            {
                busStopCol = true;
            }

        }


        if (transform.CompareTag("Player") && col.transform.name.Equals("BS13"))
        {
            totalStops[13] = true;
            CurrentStop = 13;
            print(totalStops[13] + "13");

            if (BusSide)
            {
                busStopCol = true;
            }

        }

        if (transform.CompareTag("Player") && col.transform.name.Equals("BS14"))
        {
            totalStops[14] = true;
            CurrentStop = 14;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[14] + "14");

        }

        if (transform.CompareTag("Player") && col.transform.name.Equals("BS15"))
        {
            totalStops[15] = true;
            print(totalStops[15] + "15");

            if (BusSide)
            {
                busStopCol = true;
            }

            CurrentStop = 15;
        }

        if (transform.CompareTag("Player") && col.transform.name.Equals("BS16"))
        {
            totalStops[16] = true;
            CurrentStop = 16;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[16] + "16");

        }


        if (transform.CompareTag("Player") && col.transform.name.Equals("BS17"))
        {
            totalStops[17] = true;
            CurrentStop = 17;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[17] + "17");

        }

        if (transform.CompareTag("Player") && col.transform.name.Equals("BS18"))
        {
            totalStops[18] = true;
            CurrentStop = 18;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[18] + "18");
        }

        if (transform.CompareTag("Player") && col.transform.name.Equals("BS19"))
        {
            totalStops[19] = true;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[19] + "19");
            CurrentStop = 19;
        }

        if (transform.CompareTag("Player") && col.transform.name.Equals("BS20"))
        {
            totalStops[20] = true;
            CurrentStop = 20;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[20] + "20");

        }

        // Stops 21 to 25 and 53 always appear together: in the S rules of levels 7 and 9 and the B
        // rules of levels 6 and 8.
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS21"))
        {
            totalStops[21] = true;
            print(totalStops[21] + "21");

            if (BusSide)
            {
                busStopCol = true;
            }

            CurrentStop = 21;
        }

        if (transform.CompareTag("Player") && col.transform.name.Equals("BS22"))
        {
            totalStops[22] = true;
            CurrentStop = 22;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[22] + "22");

        }

        if (transform.CompareTag("Player") && col.transform.name.Equals("BS23"))
        {
            totalStops[23] = true;
            CurrentStop = 23;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[23] + "23");
        }

        if (transform.CompareTag("Player") && col.transform.name.Equals("BS24"))
        {
            totalStops[24] = true;
            print(totalStops[24] + "24");

            if (BusSide)
            {
                busStopCol = true;
            }

            CurrentStop = 24;
        }

        if (transform.CompareTag("Player") && col.transform.name.Equals("BS25"))
        {
            totalStops[25] = true;
            print(totalStops[25] + "25");

            if (BusSide)
            {
                busStopCol = true;
            }

            CurrentStop = 25;
        }

        if (transform.CompareTag("Player") && col.transform.name.Equals("BS26"))
        {
            totalStops[26] = true;
            print(totalStops[26] + "26");

            if (BusSide)
            {
                busStopCol = true;
            }

            CurrentStop = 26;
        }


        if (transform.CompareTag("Player") && col.transform.name.Equals("BS27"))
        {
            totalStops[27] = true;
            CurrentStop = 27;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[27] + "27");

        }

        // Required only by level 5's S rule.
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS28"))
        {
            totalStops[28] = true;
            CurrentStop = 28;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[28] + "28");

        }


        if (transform.CompareTag("Player") && col.transform.name.Equals("BS29"))
        {
            totalStops[29] = true;
            print(totalStops[29] + "29");

            if (BusSide)
            {
                busStopCol = true;
            }

            CurrentStop = 29;
        }

        // Required only by level 9's S rule.
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS30"))
        {
            totalStops[30] = true;
            CurrentStop = 30;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[30] + "30");

        }
        // Required by level 3's S rule and by the B rules of levels 2 and 4.
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS31"))
        {
            totalStops[31] = true;
            CurrentStop = 31;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[31] + "31");
        }
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS32"))
        {
            totalStops[32] = true;
            print(totalStops[32] + "32");

            if (BusSide)
            {
                busStopCol = true;
            }

            CurrentStop = 32;
        }
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS33"))
        {
            totalStops[33] = true;
            CurrentStop = 33;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[33] + "33");

        }
        // Required by the S rules of levels 1, 3 and 5 and by level 0's B rule.
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS34"))
        {
            totalStops[34] = true;
            CurrentStop = 34;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[34] + "34");

        }
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS35"))
        {
            totalStops[35] = true;
            CurrentStop = 35;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[35] + "35");

        }

        if (transform.CompareTag("Player") && col.transform.name.Equals("BS36"))
        {
            totalStops[36] = true;
            print(totalStops[36] + "36");

            if (BusSide)
            {
                busStopCol = true;
            }

            CurrentStop = 36;
        }
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS37"))
        {
            totalStops[37] = true;
            CurrentStop = 37;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[37] + "37");

        }
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS38"))
        {
            totalStops[38] = true;
            CurrentStop = 38;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[38] + "38");

        }

        // Required only by level 3's S rule.
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS39"))
        {
            totalStops[39] = true;
            CurrentStop = 39;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[39] + "39");

        }
        // Stops 40 and 41 are required only by level 5's S rule.
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS40"))
        {
            totalStops[40] = true;
            CurrentStop = 40;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[40] + "40");

        }

        if (transform.CompareTag("Player") && col.transform.name.Equals("BS41"))
        {
            totalStops[41] = true;
            CurrentStop = 41;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[41] + "41");

        }
        // Required by level 4's B rule and by the level 10 rule on BusStand2.
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS42"))
        {
            totalStops[42] = true;
            CurrentStop = 42;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[42] + "42");

        }
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS43"))
        {
            totalStops[43] = true;
            CurrentStop = 43;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[43] + "43");

        }
        // Required by level 5's S rule and level 8's B rule.
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS44"))
        {
            totalStops[44] = true;
            CurrentStop = 44;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[44] + "44");

        }
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS45"))
        {
            totalStops[45] = true;
            CurrentStop = 45;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[45] + "45");

        }
        // Required by the B rules of levels 2 and 4.
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS46"))
        {
            totalStops[46] = true;
            CurrentStop = 46;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[46] + "46");

        }

        if (transform.CompareTag("Player") && col.transform.name.Equals("BS47"))
        {
            totalStops[47] = true;
            CurrentStop = 47;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[47] + "47");

        }

        if (transform.CompareTag("Player") && col.transform.name.Equals("BS48"))
        {
            totalStops[48] = true;
            CurrentStop = 48;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[48] + "48");

        }

        if (transform.CompareTag("Player") && col.transform.name.Equals("BS49"))
        {
            totalStops[49] = true;
            CurrentStop = 49;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[49] + "49");

        }

        if (transform.CompareTag("Player") && col.transform.name.Equals("BS50"))
        {
            totalStops[50] = true;
            CurrentStop = 50;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[50] + "50");

        }
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS51"))
        {
            totalStops[51] = true;
            CurrentStop = 51;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[51] + "51");

        }
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS52"))
        {
            totalStops[52] = true;
            CurrentStop = 52;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[52] + "52");

        }
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS53"))
        {
            totalStops[53] = true;
            CurrentStop = 53;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[53] + "53");

        }
        // Required only by the level 10 rule on BusStand2.
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS54"))
        {
            totalStops[54] = true;
            CurrentStop = 54;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[54] + "54");

        }
        if (transform.CompareTag("Player") && col.transform.name.Equals("BS55"))
        {
            totalStops[55] = true;
            CurrentStop = 55;

            if (BusSide)
            {
                busStopCol = true;
            }

            print(totalStops[55] + "55");

        }


        // Bus stand triggers form one else-if chain by name. BusStand1 is recorded on any arrival,
        // and it is a precondition for BusStand2 on level 10 and for level 14's B rule.
        if (transform.CompareTag("Player") && col.transform.name.Equals("BusStand1"))
        {
            totalBusStands[0] = true;

            if (BusSide)
            {
                busStopCol = true;
            }

            print("Busstand1");
        }
        else if (transform.CompareTag("Player") && col.transform.name.Equals("BusStand2"))
        {
            // On level 10 stand 2 counts only after route end S, stops 42, 14, 13, 11 and 54, and
            // stand 1. On levels 11 to 14 it counts on arrival. Unlike the other stands, it never
            // sets busStopCol.
            if (S_gameManager.LevelCheck[10])
            {
                if (busStopS && totalStops[42] && totalStops[14] && totalStops[13] && totalStops[11] && totalStops[54] && totalBusStands[0])
                {
                    totalBusStands[1] = true;
                    print("Busstand2");
                }
            }
            else if (S_gameManager.LevelCheck[11] || S_gameManager.LevelCheck[12] || S_gameManager.LevelCheck[13] || S_gameManager.LevelCheck[14])
            {
                totalBusStands[1] = true;
                print("Busstand2");
            }
        }
        else if (transform.CompareTag("Player") && col.transform.name.Equals("BusStand3"))
        {
            // On level 13 stand 3 counts only after stands 4 to 7, indices 3 to 6, are all
            // recorded, and levels 10, 11, 12 and 14 accept it on arrival. If the condition fails,
            // nothing is recorded and busStopCol is left alone.
            if (S_gameManager.LevelCheck[13])
            {
                if (totalBusStands[3] && totalBusStands[4] && totalBusStands[5] && totalBusStands[6])
                {
                    print("Busstand3");

                    if (BusSide)
                    {
                        busStopCol = true;
                    }

                    totalBusStands[2] = true;
                }
            }
            else if (S_gameManager.LevelCheck[11] || S_gameManager.LevelCheck[12] || S_gameManager.LevelCheck[10] || S_gameManager.LevelCheck[14])
            {
                print("Busstand3");

                if (BusSide)
                {
                    busStopCol = true;
                }

                totalBusStands[2] = true;
            }
        }
        else if (transform.CompareTag("Player") && col.transform.name.Equals("BusStand4"))
        {
            // On level 11 stand 4 needs stands 2 and 3 first. Arriving with only stand 2 recorded
            // does nothing, but after visiting stand 3 and returning it counts.
            if (S_gameManager.LevelCheck[11])
            {
                if (totalBusStands[2] && totalBusStands[1])
                {
                    print("Busstand4");

                    if (BusSide)
                    {
                        busStopCol = true;
                    }

                    totalBusStands[3] = true;
                }
            }
            else if (S_gameManager.LevelCheck[12] || S_gameManager.LevelCheck[13] || S_gameManager.LevelCheck[10] || S_gameManager.LevelCheck[14])
            {
                print("Busstand4");

                if (BusSide)
                {
                    busStopCol = true;
                }

                totalBusStands[3] = true;
            }
        }
        else if (transform.CompareTag("Player") && col.transform.name.Equals("BusStand5"))
        {
            // Stands 5 and 6 are recorded on any arrival, at every level.
            print("Busstand5");

            if (BusSide)
            {
                busStopCol = true;
            }

            totalBusStands[4] = true;
        }
        else if (transform.CompareTag("Player") && col.transform.name.Equals("BusStand6"))
        {
            print("Busstand6");

            if (BusSide)
            {
                busStopCol = true;
            }

            totalBusStands[5] = true;
        }
        else if (transform.CompareTag("Player") && col.transform.name.Equals("BusStand7"))
        {
            // On level 12 stand 7 needs stands 4, 5 and 6, and levels 10, 11, 13 and 14 accept it
            // on arrival; that branch skips the log line.
            if (S_gameManager.LevelCheck[12])
            {
                if (totalBusStands[3] && totalBusStands[4] && totalBusStands[5])
                {
                    print("Busstand7");

                    if (BusSide)
                    {
                        busStopCol = true;
                    }

                    totalBusStands[6] = true;
                }
            }
            else if (S_gameManager.LevelCheck[13] || S_gameManager.LevelCheck[11] || S_gameManager.LevelCheck[10] || S_gameManager.LevelCheck[14])
            {
                if (BusSide)
                {
                    busStopCol = true;
                }

                totalBusStands[6] = true;
            }
        }
    }
}
