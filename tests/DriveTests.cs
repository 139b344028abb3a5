/*
 * Plays the bus game through scripted text commands and checks fuel, dashboard needles, route
 * checkpoints, service zones, tutorial steps, red lights, collisions, the mini map, the cash key,
 * the camera and the frame counter. Every test starts a session with Play.Drive in a mode,
 * sometimes with a bus index, then sends commands such as enter, exit, drive, hit, wait, press and
 * release through Play.Do. Results are read from the GameManageR that Play.Drive returns, from
 * Play.Bus, from objects looked up with Player.Named, or from PlayerPrefs. Play.Screen captures
 * the text shown while a command runs, which the red-light tests search for sound messages.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class DriveTests
{
    /// <summary>
    /// Picks the wheel objects of bus 0, 1 or 2 from the UI manager's three wheel fields; any other
    /// index throws IndexOutOfRangeException from the array.
    /// </summary>
    static GameObject[] Wheels(GameManageR manager, int bus)
    {
        GameUIManager ui = manager.S_gameUIManager;
        return new[] { ui.Wheels1, ui.Wheels2, ui.Wheels3 }[bus];
    }

    /// <summary>
    /// Collects the distinct enabled states of the bus's wheel colliders, so Assert.Single fails
    /// when some are on and some off, and the one shared state is returned; a wheel without a
    /// WheelCollider would throw NullReferenceException.
    /// </summary>
    static bool WheelsOn(GameManageR manager, int bus)
    {
        bool[] on = Wheels(manager, bus).Select(w => w.GetComponent<WheelCollider>().enabled).Distinct().ToArray();
        Assert.Single(on);
        return on[0];
    }

    /// <summary>
    /// Sends one enter command per space-separated name, in order; an empty string still sends one
    /// enter command with an empty name, because Split keeps the empty entry.
    /// </summary>
    static void Enter(string names)
    {
        foreach (string name in names.Split(' '))
        {
            Play.Do("enter " + name);
        }
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    public void FuelAtZeroStopsTheBusUntilRefilled(int bus)
    {
        GameManageR manager = Play.Drive("Free", bus);
        Assert.True(WheelsOn(manager, bus));
        // With the tank empty, half a second is expected to bring up the second problem panel,
        // stop the engine and turn off every wheel collider of the chosen bus.
        Play.Bus.gas = 0f;
        Play.Do("wait 0.5");
        Assert.True(manager.S_gameUIManager.BusProblemPanel[1].activeSelf);
        Assert.False(Play.Bus.S_RccCarController[bus].engineRunning);
        Assert.False(WheelsOn(manager, bus));
        // Refilling hides the panel and turns the wheels back on within 0.1 s without the test
        // restarting the engine.
        Play.Bus.gas = 1f;
        Play.Do("wait 0.1");
        Assert.False(manager.S_gameUIManager.BusProblemPanel[1].activeSelf);
        Assert.True(WheelsOn(manager, bus));
    }

    // The RPM needle eases toward rpm/50, the speed needle jumps to speed/360*470 (clockwise).
    [Fact]
    public void DashboardNeedlesShowRpmAndSpeed()
    {
        Play.Drive("Free");
        Play.Do("drive 100 3000");
        // 3000 rpm aims at 3000 / 50 = 60 degrees, and right after the drive command the needle is
        // expected one twelfth of the way, at -5 degrees, which the wrapping reads as 355.
        Assert.Equal(360f - 60f / 12f, Player.Named("RpmNeedleMesh[0]").transform.eulerAngles.z, 2);
        // 100 km/h gives 100 / 360 × 470 ≈ 130.56 degrees clockwise, read back as about 229.44.
        Assert.Equal(360f - 100f / 360f * 470f, Player.Named("KMHNeedleMesh[0]").transform.eulerAngles.z, 2);
        Play.Do("wait 5");
        // Five seconds later the rpm needle has eased all the way to -60 degrees, read as 300.
        Assert.Equal(300f, Player.Named("RpmNeedleMesh[0]").transform.eulerAngles.z, 2);
        Play.Do("drive 0 0", "wait 5");
        // At zero rpm and speed both needles are expected back at 0, the wrapped form of 360.
        Assert.Equal(0f, Player.Named("RpmNeedleMesh[0]").transform.eulerAngles.z, 2);
        Assert.Equal(0f, Player.Named("KMHNeedleMesh[0]").transform.eulerAngles.z, 2);
    }

    [Fact]
    public void FuelBurnsOnlyWhileTheEngineRuns()
    {
        Play.Drive("Free");
        Play.Do("drive 50", "wait 1");
        float gas = Play.Bus.gas;
        Assert.True(gas < 1f);
        // The engine is stopped directly while the speed stays set, so any further drop in gas
        // would come from burning without the engine; the float comparison here is exact.
        Play.Bus.S_RccCarController[0].engineRunning = false;
        Play.Do("wait 1");
        Assert.Equal(gas, Play.Bus.gas);
    }

    // Every speed falls in one band.
    [Theory]
    [InlineData(9.5f, 0.00005f)]
    [InlineData(10f, 0.0025f)]
    [InlineData(100f, 0.008f)]
    public void FuelBurnsByBand(float kmh, float rate)
    {
        Play.Drive("Free");
        // InvariantCulture keeps the decimal point in 9.5 on any machine culture.
        Play.Do("drive " + kmh.ToString(System.Globalization.CultureInfo.InvariantCulture));
        // Starting from 0.01 leaves fuel above zero after the largest one-second burn of 0.008, so
        // the zero-fuel stop never interferes; 9.5 km/h burns 0.00005 and 10 km/h already 0.0025,
        // so 10 is the lower edge of its band.
        Play.Bus.gas = 0.01f;
        Play.Do("wait 1");
        Assert.Equal(rate, 0.01f - Play.Bus.gas, 6);
    }

    [Fact]
    public void RouteRecordsStopsStandsAndStart()
    {
        Play.Drive("Carrior");
        // In level 2, BS7 marks totalStops[7] and becomes the current stop, BusStand5 marks
        // totalBusStands[4] (stands count from 1, the array from 0), and BusInsPointS sets
        // busStopS only.
        Play.Do("level 2", "enter BS7", "enter BusStand5", "enter BusInsPointS");
        BusController bus = Play.Bus;
        Assert.True(bus.totalStops[7]);
        Assert.Equal(7, bus.CurrentStop);
        Assert.True(bus.totalBusStands[4]);
        Assert.True(bus.busStopS);
        Assert.False(bus.busStopB);
    }

    // Odd levels 1-9 start after the end, even levels 0-8 end after the start, level 14 ends after stands 1-3.
    [Theory]
    [InlineData(1, "BusInsPointB", "BusInsPointS", "17 16 1 3 45 6 34 35 38")]
    [InlineData(8, "BusInsPointS", "BusInsPointB", "0 2 44 33 18 35 26 21 22 23 24 25 53 37 47 4")]
    [InlineData(14, "BusStand1 BusStand2 BusStand3", "BusInsPointB", "37 47 5 45 6 17 16 1 3")]
    public void StartAndEndPointsNeedTheirStops(int level, string first, string second, string stops)
    {
        // Stop numbers become trigger names, so "17 16" gives BS17 and BS16.
        string[] all = stops.Split(' ').Select(s => "BS" + s).ToArray();
        // Reads the flag of the second point, the one that each pass tries to get accepted.
        System.Func<bool> done = () => second == "BusInsPointS" ? Play.Bus.busStopS : Play.Bus.busStopB;

        // First pass: every stop and then the second point, with the first point never entered,
        // must leave the flag false.
        Play.Drive("Carrior");
        Play.Do("level " + level);
        Enter(string.Join(" ", all));
        Play.Do("enter " + second);
        Assert.False(done(), "accepted without " + first);

        // The second pass starts a new session so no flag carries over; entering the first point
        // sets only its own flag, and for level 14 the three stands set neither point flag.
        Play.Drive("Carrior");
        Play.Do("level " + level);
        Enter(first);
        Assert.Equal(first == "BusInsPointB", Play.Bus.busStopB);
        Assert.Equal(first == "BusInsPointS", Play.Bus.busStopS);
        // All stops but the last, then the second point, must still be refused; only after the
        // last stop and a fresh entry of the second point is it accepted.
        Enter(string.Join(" ", all.SkipLast(1)));
        Play.Do("enter " + second);
        Assert.False(done(), "accepted without " + all.Last());
        Play.Do("enter " + all.Last(), "enter " + second);
        Assert.True(done());
    }

    [Theory]
    [InlineData(10, 2, "BusInsPointS BS42 BS14 BS13 BS11 BS54 BusStand1")]
    [InlineData(11, 4, "BusStand2 BusStand3")]
    [InlineData(12, 7, "BusStand4 BusStand5 BusStand6")]
    [InlineData(13, 3, "BusStand4 BusStand5 BusStand6 BusStand7")]
    public void StandsCountOnlyInTheirOrder(int level, int stand, string before)
    {
        string[] earlier = before.Split(' ');
        Play.Drive("Carrior");
        Play.Do("level " + level);
        // Every earlier trigger except the last is entered, so the stand is reached one step early
        // and must stay unmarked; for level 12 that is BusStand4 and BusStand5, leaving
        // totalBusStands[6] false after BusStand7.
        Enter(string.Join(" ", earlier.SkipLast(1)));
        Play.Do("enter BusStand" + stand);
        Assert.False(Play.Bus.totalBusStands[stand - 1]);
        // Entering the stand again once the missing trigger is in must now mark it, so a refused
        // entry does not block a later one.
        Play.Do("enter " + earlier.Last(), "enter BusStand" + stand);
        Assert.True(Play.Bus.totalBusStands[stand - 1]);
    }

    [Fact]
    public void DriveStartClearsEveryCheckpoint()
    {
        Play.Drive("Carrior");
        // Every checkpoint is forced on after reloading scene 1, and the next Engine.Frame is
        // expected to reset busStopS, busStopB, all 56 stops and all 7 stands.
        SceneManager.LoadScene(1);
        BusController bus = Play.Bus;
        bus.busStopS = bus.busStopB = true;
        bus.totalStops = Enumerable.Repeat(true, 56).ToArray();
        bus.totalBusStands = Enumerable.Repeat(true, 7).ToArray();
        Engine.Frame();
        Assert.False(bus.busStopS || bus.busStopB);
        Assert.DoesNotContain(true, bus.totalStops);
        Assert.DoesNotContain(true, bus.totalBusStands);
    }

    [Fact]
    public void DoorKnobsShowAtAStopUntilTheDoorCloses()
    {
        GameManageR manager = Play.Drive("Free");
        GameObject[] knobs = manager.S_gameUIManager.BusDoorKnob;
        // After a short wait the bus reports BusSide and neither door knob shows.
        Play.Do("wait 0.1");
        Assert.True(Play.Bus.BusSide);
        Assert.False(knobs[0].activeSelf || knobs[1].activeSelf);
        // Entering BS5 with FLPark and opening the door brings up both knobs; closing it hides
        // them and turns the shed sprite green.
        Play.Do("enter BS5 FLPark", "door Open", "wait 0.1");
        Assert.True(knobs[0].activeSelf && knobs[1].activeSelf);
        Play.Do("door Close", "wait 0.1");
        Assert.False(knobs[0].activeSelf || knobs[1].activeSelf);
        Assert.Equal(Color.green, Player.Named("ShedSprite").GetComponent<SpriteRenderer>().color);
        // Leaving the stop sets the UI's door status to Move.
        Play.Do("exit BS5");
        Assert.Equal("Move", manager.S_gameUIManager.DoorSts);
    }

    [Fact]
    public void ServiceZonesShowArrowsDoorsAndPanels()
    {
        GameManageR manager = Play.Drive("Free");
        GameUIManager ui = manager.S_gameUIManager;
        // Half fuel and half health are below both service thresholds, so entering the pump and
        // the shop shows their panels.
        Play.Bus.gas = 0.5f;
        Play.Bus.BusHealth = 0.5f;
        Play.Do("enter Pump Gas");
        Assert.False(manager.fuelStationArrows[0].activeSelf);
        Assert.True(ui.gasStationPanel.activeSelf);
        Play.Do("exit Pump");
        Assert.True(manager.fuelStationArrows[1].activeSelf);
        Assert.False(ui.gasStationPanel.activeSelf);

        Play.Do("enter Shed Garage");
        Assert.False(manager.garageArrows[0].activeSelf);
        // While the bus is in the shed every garage door animator must have OpenG set and CloseG
        // cleared.
        Assert.All(manager.GarageDoor, d => Assert.True(d.GetBool("OpenG") && !d.GetBool("CloseG")));
        Play.Do("exit Shed");
        Assert.True(manager.garageArrows[1].activeSelf);

        Play.Do("enter Shop Service");
        Assert.True(ui.RepairPanel.activeSelf);
        Play.Do("exit Shop");
        Assert.False(ui.RepairPanel.activeSelf);
    }

    [Fact]
    public void RefuelAndRepairPanelsFollowTheirThresholds()
    {
        GameManageR manager = Play.Drive("Free");
        GameUIManager ui = manager.S_gameUIManager;
        // Both zones are entered first, so the panels then answer only to the fuel and health
        // values set afterwards.
        Play.Do("enter Pump Gas", "enter Shop Service");
        // The refuel boundary is 0.9: 0.9001 keeps the gas panel hidden and 0.8999 shows it; full
        // starting health keeps the repair panel hidden and 0.999 shows it.
        Play.Bus.gas = 0.9001f;
        Play.Do("wait 0.1");
        Assert.False(ui.gasStationPanel.activeSelf);
        Assert.False(ui.RepairPanel.activeSelf);
        Play.Bus.gas = 0.8999f;
        Play.Bus.BusHealth = 0.999f;
        Play.Do("wait 0.1");
        Assert.True(ui.gasStationPanel.activeSelf);
        Assert.True(ui.RepairPanel.activeSelf);
    }

    [Fact]
    public void GarageDoorsCloseThreeSecondsAfterLeaving()
    {
        GameManageR manager = Play.Drive("Free");
        // The doors are still open 2.9 s after leaving and closed by 3.0 s, so the delay is three
        // seconds to within one 0.1 s wait.
        Play.Do("enter Shed Garage", "exit Shed", "wait 2.9");
        Assert.All(manager.GarageDoor, d => Assert.True(d.GetBool("OpenG") && !d.GetBool("CloseG")));
        Play.Do("wait 0.1");
        Assert.All(manager.GarageDoor, d => Assert.True(d.GetBool("CloseG") && !d.GetBool("OpenG")));
    }

    [Fact]
    public void TollGateShowsThePanelAndTheSide()
    {
        GameManageR manager = Play.Drive("Free");
        // The collider entered sets TollGateSide, and a second gate with its left collider
        // replaces Right with Left.
        Play.Do("enter Toll RightTollCollider");
        Assert.True(manager.TollPanel.activeSelf);
        Assert.Equal("Right", Play.Bus.TollGateSide);
        Play.Do("enter Toll2 LeftTollCollider");
        Assert.Equal("Left", Play.Bus.TollGateSide);
    }

    // The fuel-station exit steps on from step 5 alone (the garage stage has its own test below)
    [Fact]
    public void TutorialStepsOnAtEachTrigger()
    {
        GameManageR manager = Play.Drive("Tutorial");
        // Panels run one above the trigger number (Trig1 opens panel 2, Trig2 panel 3, Trig5 panel
        // 6), the triggers hidden are TutorialTrigs 0, 1 and 3, and time goes to half speed at
        // Trig1 and stops at Trig2.
        Play.Do("enter T1 Trig1");
        Assert.True(manager.TutorialsSteps[2].activeSelf);
        Assert.False(manager.TutorialTrigs[0].activeSelf);
        Assert.Equal(0.5f, Time.timeScale);
        Play.Do("enter T2 Trig2");
        Assert.True(manager.TutorialsSteps[3].activeSelf);
        Assert.False(manager.TutorialTrigs[1].activeSelf);
        Assert.Equal(2, manager.TutorialSteps);
        Assert.Equal(0f, Time.timeScale);
        // At step 2 a pump exit does nothing; after Trig5 it opens panel 7, swaps map and collider
        // set 1 for set 2, and moves TutorialSteps to 6.
        Play.Do("enter Pump Gas", "exit Pump");
        Assert.False(manager.TutorialsSteps[7].activeSelf);
        Assert.Equal(2, manager.TutorialSteps);
        Play.Do("enter T5 Trig5");
        Assert.True(manager.TutorialsSteps[6].activeSelf);
        Assert.False(manager.TutorialTrigs[3].activeSelf);
        Play.Do("enter Pump Gas", "exit Pump");
        Assert.True(manager.TutorialsSteps[7].activeSelf);
        Assert.True(manager.tutorialMaps[2].activeSelf && !manager.tutorialMaps[1].activeSelf);
        Assert.True(manager.tutorialColliders[2].activeSelf && !manager.tutorialColliders[1].activeSelf);
        Assert.Equal(6, manager.TutorialSteps);
        // TutorialSteps is now 6, so with panel 7 hidden by hand another pump exit leaves it
        // hidden.
        manager.TutorialsSteps[7].SetActive(false);
        Play.Do("enter Pump Gas", "exit Pump");
        Assert.False(manager.TutorialsSteps[7].activeSelf);
    }

    [Fact]
    public void GarageExitAfterTrig3BringsTheGarageStage()
    {
        GameManageR manager = Play.Drive("Tutorial");
        // Before Trig3 a garage exit opens nothing; after Trig3 (step 3, panel 4) it opens panel
        // 5, swaps map and collider set 0 for set 1, and moves TutorialSteps to 5.
        Play.Do("enter Shed Garage", "exit Shed");
        Assert.False(manager.TutorialsSteps[5].activeSelf);
        Play.Do("enter T3 Trig3");
        Assert.True(manager.TutorialsSteps[4].activeSelf);
        Assert.Equal(3, manager.TutorialSteps);
        Play.Do("enter Shed Garage", "exit Shed");
        Assert.True(manager.TutorialsSteps[5].activeSelf);
        Assert.True(manager.tutorialMaps[1].activeSelf && !manager.tutorialMaps[0].activeSelf);
        Assert.True(manager.tutorialColliders[1].activeSelf && !manager.tutorialColliders[0].activeSelf);
        Assert.Equal(5, manager.TutorialSteps);
    }

    [Fact]
    public void TutorialPauseDisablesTheBusAudio()
    {
        Play.Drive("Tutorial");
        AudioSource audio = Play.Bus.GetComponent<AudioSource>();
        Assert.True(audio.enabled);
        // Trig3 stops time, and the bus's AudioSource is expected to be disabled along with it.
        Play.Do("enter T3 Trig3");
        Assert.Equal(0f, Time.timeScale);
        Assert.False(audio.enabled);
    }

    [Fact]
    public void RedLightInCareerCostsXpWithAWarning()
    {
        GameManageR manager = Play.Drive("Carrior");
        // One red light in career plays XpMinus, counts one violation, costs 25 XP and shows the
        // warning for between 0.9 and 1.1 seconds.
        string screen = Play.Screen(() => Play.Do("enter Red"));
        Assert.Contains("Sound XpMinus played", screen);
        Assert.Equal(1f, Play.Bus.TrafficViolation);
        Assert.Equal(-25f, manager.currentXp);
        Assert.True(manager.S_gameUIManager.signalVText.activeSelf);
        Play.Do("wait 0.9");
        Assert.True(manager.S_gameUIManager.signalVText.activeSelf);
        Play.Do("wait 0.2");
        Assert.False(manager.S_gameUIManager.signalVText.activeSelf);
    }

    [Theory]
    [InlineData("Free", "On", 0f, false)]
    [InlineData("Carrior", "Off", 1f, false)]
    public void RedLightCountsOnlyInCareerAndSoundsOnlyWithAudio(string mode, string audio, float count, bool sound)
    {
        // The Audio pref is set after Drive and still decides the sound: career with Off counts
        // the violation and the 25 XP silently, and Free with On records nothing and plays
        // nothing.
        GameManageR manager = Play.Drive(mode);
        PlayerPrefs.SetString("Audio", audio);
        string screen = Play.Screen(() => Play.Do("enter Red"));
        Assert.Equal(sound, screen.Contains("Sound"));
        Assert.Equal(count, Play.Bus.TrafficViolation);
        Assert.Equal(-25f * count, manager.currentXp);
        Assert.Equal(count > 0, manager.S_gameUIManager.signalVText.activeSelf);
    }

    [Fact]
    public void CollisionsShowBlockMessagesAndCost()
    {
        GameManageR manager = Play.Drive("Carrior");
        // At 20 km/h in career with bus 0, each block costs 0.25 health and 50 XP and shows its
        // own message; both messages are still up at 4.9 s and gone by 5.1 s.
        Play.Do("drive 20", "hit Block1", "hit Block2");
        Assert.True(manager.S_gameUIManager.blockInfo[0].activeSelf && manager.S_gameUIManager.blockInfo[1].activeSelf);
        Assert.Equal(0.5f, Play.Bus.BusHealth, 4);
        Assert.Equal(-100f, manager.currentXp);
        Play.Do("wait 4.9");
        Assert.True(manager.S_gameUIManager.blockInfo[1].activeSelf);
        Play.Do("wait 0.2");
        Assert.False(manager.S_gameUIManager.blockInfo[0].activeSelf || manager.S_gameUIManager.blockInfo[1].activeSelf);
    }

    [Theory]
    [InlineData("14.9", "Wall", 0f)]
    [InlineData("15", "Wall", 0.25f)]
    [InlineData("80", "Environ", 0f)]
    public void DamageNeedsFifteenKmhAndNeverEnviron(string kmh, string tag, float damage)
    {
        // 15 km/h is the inclusive threshold, so 14.9 does no damage and 15 takes 0.25, while
        // anything tagged Environ does none even at 80.
        Play.Drive("Free");
        Play.Do("drive " + kmh, "hit " + tag);
        Assert.Equal(1f - damage, Play.Bus.BusHealth, 4);
    }

    [Theory]
    [InlineData("Carrior", 0, "Wall", 50f, 0.25f)]
    [InlineData("Carrior", 1, "Wall", 40f, 0.25f)]
    [InlineData("Carrior", 2, "Wall", 30f, 0.25f)]
    [InlineData("Carrior", 2, "Building", 0f, 0.25f)]
    [InlineData("Free", 1, "Wall", 0f, 0.25f)]
    [InlineData("Tutorial", 0, "Wall", 0f, 0f)]
    public void CollisionXpAndDamageByModeBusAndTag(string mode, int bus, string tag, float xp, float damage)
    {
        // Health is measured from its value at start; career XP cost falls by bus (50, 40, 30) and
        // is zero for Building though damage is still taken, Free costs no XP, and Tutorial costs
        // neither XP nor health.
        GameManageR manager = Play.Drive(mode, bus);
        float health = Play.Bus.BusHealth;
        Play.Do("drive 30", "hit " + tag);
        Assert.Equal(-xp, manager.currentXp);
        Assert.Equal(health - damage, Play.Bus.BusHealth, 4);
    }

    // Hits to zero health stop the bus although fuel is left.
    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    public void WreckedBusKeepsItsWheelsOffWithFuelLeft(int bus)
    {
        GameManageR manager = Play.Drive("Free", bus);
        // Four 0.25 hits take health from 1 to 0, so the first problem panel shows and the wheels
        // go off with fuel left; restoring health turns them back on within 0.1 s.
        Play.Do("drive 30", "hit Wall", "hit Wall", "hit Wall", "hit Wall", "wait 0.5");
        Assert.True(Play.Bus.gas > 0f);
        Assert.True(manager.S_gameUIManager.BusProblemPanel[0].activeSelf);
        Assert.False(Play.Bus.S_RccCarController[bus].engineRunning);
        Assert.False(WheelsOn(manager, bus));
        Play.Bus.BusHealth = 1f;
        Play.Do("wait 0.1");
        Assert.False(manager.S_gameUIManager.BusProblemPanel[0].activeSelf);
        Assert.True(WheelsOn(manager, bus));
    }

    [Fact]
    public void MiniMapPansAndZoomsWhileHeld()
    {
        GameManageR manager = Play.Drive("Free");
        GameObject cam = manager.S_gameUIManager.MiniMapExpandCam;
        // Holding up and zoomIn for 0.1 s is expected to give eight steps: z rises 8 × 12.5 = 100
        // and the size falls from 250 by 8 × 15 = 120; after release the next 0.5 s changes
        // neither.
        Play.Do("press up", "press zoomIn", "wait 0.1", "release up", "release zoomIn");
        float z = cam.transform.position.z, size = cam.GetComponent<Camera>().orthographicSize;
        Assert.Equal(8 * 12.5f, z, 2);
        Assert.Equal(250f - 8 * 15f, size);
        Play.Do("wait 0.5");
        Assert.Equal(z, cam.transform.position.z);
        Assert.Equal(size, cam.GetComponent<Camera>().orthographicSize);
    }

    // The check comes before each step, so each ends within one step past its limit.
    [Theory]
    [InlineData("up", 2, 2300f, 12.5f, 20)]
    [InlineData("down", 2, -1000f, -12.5f, 10)]
    [InlineData("left", 0, -700f, -12.5f, 10)]
    [InlineData("right", 0, 7500f, 12.5f, 12)]
    [InlineData("zoomIn", 3, 125f, -15f, 1)]
    [InlineData("zoomOut", 3, 375f, 15f, 1)]
    public void MiniMapStopsAtItsLimits(string button, int axis, float limit, float step, int seconds)
    {
        GameManageR manager = Play.Drive("Free");
        GameObject cam = manager.S_gameUIManager.MiniMapExpandCam;
        // Each button is held long enough to pass its limit, for example 2300 / 12.5 = 184 up
        // steps within 20 seconds.
        Play.Do("press " + button, "wait " + seconds);
        float value = axis == 3 ? cam.GetComponent<Camera>().orthographicSize : cam.transform.position[axis];
        // Dividing by the signed step gives a value just above 0 and at most 1 in every direction:
        // zoomIn passes 130, still above 125, steps to 115, and (115 - 125) / -15 ≈ 0.67.
        Assert.InRange((value - limit) / step, 1e-7f, 1.001f);
    }

    [Fact]
    public void HoldingGPaysOnceEachHold()
    {
        Play.Drive("Free");
        float cash = PlayerPrefs.GetFloat("GameCash");
        // Holding G pays nothing through 8.3 s and exactly 1000 over the next 5.1 s while still
        // held; releasing and pressing again pays a second 1000 within 9 s.
        Play.Do("press G", "wait 8.3");
        Assert.Equal(cash, PlayerPrefs.GetFloat("GameCash"));
        Play.Do("wait 0.1", "wait 5");
        Assert.Equal(cash + 1000f, PlayerPrefs.GetFloat("GameCash"));
        Play.Do("release G", "press G", "wait 9");
        Assert.Equal(cash + 2000f, PlayerPrefs.GetFloat("GameCash"));
    }

    [Fact]
    public void CameraFollowsTheBus()
    {
        Play.Drive("Free", 1);
        // 36 km/h is 10 m/s, so one second puts the bus near z = 10, and the camera's position
        // must equal the bus position exactly.
        Play.Do("drive 36", "wait 1");
        Assert.InRange(Play.Bus.transform.position.z, 9f, 11f);
        Assert.Equal(Play.Bus.transform.position, Player.Named("Camera").transform.position);
    }

    [Fact]
    public void FrameCounterShowsFramesPerSecond()
    {
        Play.Drive("Free");
        // A one-second wait is expected to leave the counter reading 60 fps.
        Play.Do("wait 1");
        Assert.Equal("60 fps", Player.Named("fpsText").GetComponent<UnityEngine.UI.Text>().text);
    }
}
