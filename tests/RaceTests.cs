/*
 * Plays the intro, the race, the demo and the game-over flow by booting scenes, waiting, tilting
 * and tapping. To force crashes, pickups, checkpoints and clock states, the tests move objects or
 * set statics by hand. Assertions read statics on Car, TimerControlScript, GlobalDefinitions and
 * ResourcesLoad, the shown GUI draws, and the positions and states of scene objects. Race() from
 * the base class boots mainScene and waits past the countdown and speed ramp, so most tests start
 * with the car already at speed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests : GameTest
{
    [Fact]
    public void Intro_moves_on_after_five_seconds_with_the_background_sound_at_the_camera()
    {
        Boot("SceneAnimation");
        // The background sound is spawned at the camera's height and depth.
        Assert.Equal(Position("Camera").z, Position("BgSound(Clone)").z);
        Assert.Equal(Position("Camera").y, Position("BgSound(Clone)").y);
        // At 4.7 s the intro is still running; another 0.3 s reaches five seconds and loads
        // mainScene.
        Run("wait 4.7");
        Assert.Equal("SceneAnimation", Engine.SceneName);
        Run("wait 0.3");
        Assert.Equal("mainScene", Engine.SceneName);
    }

    [Fact]
    public void Intro_skip_goes_on_at_once_and_sound_off_spawns_no_sound()
    {
        showLogo.soundOnOff = 0;
        Boot("SceneAnimation");
        Assert.Null(Find("BgSound(Clone)"));
        Run("tap 600 440");
        Assert.Equal("mainScene", Engine.SceneName);
    }

    [Fact]
    public void Race_start_lights_the_countdown_ramps_to_top_speed_and_sets_the_clock()
    {
        Boot("mainScene");
        Assert.False(Find("Signal1").active);
        // The clock starts at 30, and the HUD label at 125, 415 shows it as text.
        Assert.Equal(30, TimerControlScript.seconds);
        Assert.Equal("30", LabelAt(125, 415));
        Run("wait 3");
        Assert.True(Find("Signal1").active && Find("Signal2").active && !Find("Signal4").active);
        Assert.Equal(0, Position("Car").z);
        Run("wait 4");
        Assert.True(Find("Signal4").active);
        Assert.Equal(6.5f, Car.IncreaseMotSpeed1);
        float z = Position("Car").z;
        Run("wait 0.1");
        // At the ramp's final speed of 6.5, a 0.1 s wait moves the car 5 × 6.5 = 32.5 further
        // along z, checked to two decimals.
        Assert.Equal(z + 5 * 6.5f, Position("Car").z, 2);
        Assert.True(TimerControlScript.seconds < 30);
    }

    [Fact]
    public void Tilt_steers_one_lane_at_a_time_and_stops_at_the_outer_lanes()
    {
        Race();
        // A tilt of -0.6 held for a second carries the car one lane, to -9. A 0.6 tilt brings it
        // back through 0 within 0.3 s and on to 9, and a level device then leaves it where it is.
        Run("tilt -0.6", "wait 1");
        Assert.Equal(-9, Position("Car").x);
        Assert.Equal(-9, GlobalDefinitions.intCarPos);
        Run("tilt 0.6", "wait 0.3");
        Assert.Equal(0, GlobalDefinitions.intCarPos);
        Run("wait 1");
        Assert.Equal(9, Position("Car").x);
        Run("tilt 0", "wait 0.5");
        Assert.Equal(9, Position("Car").x);
    }

    [Fact]
    public void Buttons_steer_when_the_controls_are_buttons()
    {
        showLogo.playControl = "buttons";
        Race();
        // With button controls the tilt is ignored; taps at the left and right screen edges each
        // move the car one lane.
        Run("tilt -0.6", "wait 0.5");
        Assert.Equal(0, Position("Car").x);
        Run("tap 50 200", "wait 1");
        Assert.Equal(-9, Position("Car").x);
        Run("tap 750 200", "wait 1");
        Assert.Equal(0, Position("Car").x);
        Run("tap 750 200", "wait 1");
        Assert.Equal(9, Position("Car").x);
    }

    [Fact]
    public void A_tap_in_the_jump_area_jumps_and_one_on_the_dashboard_does_not()
    {
        Race();
        // The tap at 640, 450 falls on the dashboard and does not jump. The tap at 400, 200 starts
        // the jump, and the wheel clip is playing again 1.1 s later.
        Run("tap 640 450");
        Assert.False(Find("Car").animation.IsPlaying("jump"));
        Run("tap 400 200");
        Assert.True(Find("Car").animation.IsPlaying("jump"));
        Run("wait 1.1");
        Assert.True(Find("Car").animation.IsPlaying("wheel"));
    }

    [Fact]
    public void Traffic_spawns_ahead_in_each_lane_and_a_hit_leaves_a_wreck_scores_and_slows_the_car()
    {
        // Boots without the base class's wait and steps frames one at a time, so each traffic car
        // is recorded while it is still more than 900 ahead. The set keeps one entry per name and
        // lane.
        Program.Boot("mainScene");
        var lanes = new System.Collections.Generic.HashSet<string>();
        for (int frame = 0; frame < 70; frame++)
        {
            Engine.Frame();
            foreach (GameObject traffic in Engine.SceneObjects.Where(g => g.name.StartsWith("DummyCar") && g.transform.position.z > 900))
                lanes.Add(traffic.name + " " + traffic.transform.position.x);
        }
        // Compared sorted: each of the three traffic prefabs keeps to its own lane.
        Assert.Equal(new[] { "DummyCar1(Clone) 0", "DummyCar2(Clone) -9", "DummyCar3(Clone) 9" }, lanes.OrderBy(l => l));
        Run("wait 5");
        Vector3 car = Position("Car");
        GameObject other = Engine.SceneObjects.First(g => g.name == "DummyCar1(Clone)");
        // Drops the first four characters of the body texture's name; the rest must be the colour
        // in the name of the matching wreck prefab.
        string colour = other.transform.Find("dummucar/MAIN CAR BODY").renderer.material.mainTexture.name.Substring(4);
        // Placed 20 ahead in the car's lane, so the next frames bring the two together.
        other.transform.position = new Vector3(0, 2.1f, car.z + 20);
        Run("wait 0.1");
        // The object's bool conversion is false once it is destroyed, so the struck car is gone.
        Assert.False(other);
        Assert.NotNull(Find("CarCrush_" + colour + "(Clone)"));
        Assert.Equal(100, GlobalDefinitions.intTotalCrushBonus);
        Assert.True(Find("Car").animation.IsPlaying("obstacle"));
        // A hit drops the speed to 0.4. Within 1.5 s it has climbed to between 1 and 6.4, and
        // after 5 more seconds it is back at 6.5.
        Assert.Equal(0.4f, Car.IncreaseMotSpeed1);
        Run("wait 1.5");
        Assert.InRange(Car.IncreaseMotSpeed1, 1f, 6.4f);
        Run("wait 5");
        Assert.Equal(6.5f, Car.IncreaseMotSpeed1);
        // Passed cars in the left and centre lanes, removed over frames with two fixed steps: one each off the count.
        GameObject left = Engine.SceneObjects.First(g => g.name == "DummyCar2(Clone)"), centre = Engine.SceneObjects.First(g => g.name == "DummyCar1(Clone)");
        // Copies the per-lane counts before the two cars are moved behind, so the later values can
        // be compared with this copy.
        int[] counts = (int[])ResourcesLoad.arrCount_CarsPerLane.Clone();
        left.transform.position = new Vector3(-9, 2.1f, Position("Car").z - 20);
        centre.transform.position = new Vector3(0, 2.1f, Position("Car").z - 20);
        Run("wait 0.1");
        Assert.False(left);
        Assert.False(centre);
        Assert.Equal(new[] { counts[0] - 1, counts[1] - 1 }, ResourcesLoad.arrCount_CarsPerLane.Take(2));
    }

    [Fact]
    public void Fuel_gauge_falls_a_can_appears_in_another_lane_and_driving_through_it_refills()
    {
        Car car = Race();
        Assert.Equal("guiFuel9", Find("guiEnergyBar").guiTexture.texture.name);
        Transform empty = Find("FuelEmptyMileStone").transform;
        // With 2500 left before the empty milestone the gauge shows guiFuel2. At 1150 left, a can
        // is placed in an outer lane 650 to 700 ahead.
        empty.position = new Vector3(0, 0, car.transform.position.z + 2500);
        Run("wait 0.1");
        Assert.Equal("guiFuel2", Find("guiEnergyBar").guiTexture.texture.name);
        Assert.Null(GlobalDefinitions.goFuelCan);
        empty.position = new Vector3(0, 0, car.transform.position.z + 1150);
        Run("wait 0.1");
        Vector3 can = GlobalDefinitions.goFuelCan.transform.position;
        Assert.Contains(can.x, new[] { -9f, 9f });
        Assert.InRange(can.z - car.transform.position.z, 650, 700);
        float before = empty.position.z;
        // Dividing the lane's x by 15 gives the tilt that steers there (9 / 15 = 0.6, or -0.6),
        // and 3 s is long enough to reach the can.
        Run("tilt " + (can.x / 15), "wait 3");
        Assert.False(GlobalDefinitions.goFuelCan);
        // Picking up the can moves the empty milestone exactly 5000 further on.
        Assert.Equal(before + 5000, empty.position.z);
        Assert.NotNull(Find("PetrolBonusSound(Clone)"));
    }

    [Fact]
    public void An_empty_tank_ends_the_race_with_fuel_finished()
    {
        Car car = Race();
        Find("FuelEmptyMileStone").transform.position = car.transform.position;
        Run("wait 0.2");
        Assert.True(Shows("Game Over !") && Shows("Fuel finished !!!"));
        Assert.Equal(0, Time.timeScale);
        // BgSound1's audio component no longer converts to true.
        Assert.False(Find("BgSound1").audio);
    }

    [Fact]
    public void The_clock_runs_down_hurries_under_eleven_and_a_bonus_lane_adds_five_seconds()
    {
        Race();
        float seconds = TimerControlScript.seconds;
        Run("wait 1");
        Assert.Equal(seconds - 1, TimerControlScript.seconds, 1);
        Assert.False(Shows("hurryup"));
        // With 6.5 s left, below eleven, the hurry-up shows and a time bonus appears 1150 to 1200
        // ahead in an outer lane.
        TimerControlScript.seconds = 6.5f;
        Run("wait 0.1");
        Assert.True(Shows("hurryup"));
        Vector3 bonus = GlobalDefinitions.goTimeGain.transform.position;
        Assert.Contains(bonus.x, new[] { -9f, 9f });
        Assert.InRange(bonus.z - Position("Car").z, 1150, 1200);
        Run("tilt " + (bonus.x / 15), "wait 4");
        Assert.False(GlobalDefinitions.goTimeGain);
        // From 6.5, the 0.1 s and 4 s waits run off 4.1 and the bonus adds five: 6.5 − 4.1 + 5 =
        // 7.4, inside 6 to 8.
        Assert.InRange(TimerControlScript.seconds, 6, 8);
        Assert.Equal(1, ResourcesLoad.intTimeGainedAtLevel);
    }

    [Fact]
    public void Time_out_ends_the_race_with_time_up()
    {
        Race();
        TimerControlScript.seconds = 1;
        Run("wait 0.1");
        Assert.True(Shows("Game Over !") && Shows("Time up !!!"));
        Assert.True(Find("GameStatus").active);
        // stopGroundAni reads 1 whenever play is halted, both here and on pause.
        Assert.Equal(1, AnimatedTextureUV.stopGroundAni);
    }

    [Fact]
    public void Passing_the_checkpoint_raises_the_level_resets_the_clock_and_the_banner()
    {
        Car car = Race();
        // The clock is set low first, so its reset to about 30 after the checkpoint can be seen.
        TimerControlScript.seconds = 12;
        GlobalDefinitions.goMileStone.transform.position = car.transform.position + new Vector3(0, 0, 20);
        Run("wait 0.2");
        Assert.Equal(2, TimerControlScript.Levels);
        Assert.InRange(TimerControlScript.seconds, 29.5f, 30);
        // The checkpoint jumps to 4900 to 5000 ahead of the car, and the banner and the level
        // label at 700, 416 show the new level.
        Assert.InRange(GlobalDefinitions.goMileStone.transform.position.z - car.transform.position.z, 4900, 5000);
        Assert.True(Shows("   Distance = 4000"));
        Assert.Equal("2", LabelAt(700, 416));
    }

    [Fact]
    public void The_hud_shows_time_distance_level_and_score()
    {
        Race();
        TimerControlScript.seconds = 5.5f;
        GlobalDefinitions.intTotalCrushBonus = 200;
        Run("wait 0.1");
        float z = GlobalDefinitions.goMainCamera.transform.position.z;
        // The four HUD labels in draw order: the clock padded to two digits, the distance in whole
        // metres, the level, and the score right-aligned in nine characters. For a camera z of
        // 1000 the score is floor(1000 / 100 + 200) = 210.
        string[] labels = Engine.Shown.Where(d => d.style == "mainmenuStyel2").Select(d => d.text).ToArray();
        Assert.Equal("05", labels[0]);
        Assert.Equal(Mathf.FloorToInt(SphereAdd.DistOfCar) + " M", labels[1]);
        Assert.Equal("1", labels[2]);
        Assert.Equal(string.Format("{0,9}", Mathf.Floor(z / 100 + 200)), labels[3]);
    }

    [Theory]
    [InlineData(0, 837342, 837352, 837362, 837372)]
    [InlineData(1, 837382, 837392, 837402, 837412)]
    [InlineData(2, 837422, 837432, 837442, 837452)]
    public void Score_tiers_unlock_the_difficultys_achievements_when_signed_in(int difficulty, int bronze, int silver, int gold, int platinum)
    {
        // Each difficulty has its own four IDs, and one large score unlocks all four, in order,
        // while signed in.
        GlobalDefinitions.Difficulty = difficulty;
        Race();
        GlobalDefinitions.intTotalCrushBonus = 100000;
        Run("wait 0.1");
        Assert.Equal(new[] { bronze, silver, gold, platinum }, callcs.achievements);
    }

    [Fact]
    public void A_tier_reached_while_signed_out_is_not_unlocked_later()
    {
        Race();
        // A tier reached while signed out records nothing, and signing in afterwards does not send
        // it; only the next tier, reached while signed in, is unlocked.
        callcs.signedIn = false;
        GlobalDefinitions.intTotalCrushBonus = 25000;
        Run("wait 0.1");
        callcs.signedIn = true;
        Run("wait 0.1");
        Assert.Empty(callcs.achievements);
        GlobalDefinitions.intTotalCrushBonus = 50000;
        Run("wait 0.1");
        Assert.Equal(new[] { 837392 }, callcs.achievements);
    }

    [Fact]
    public void Pause_freezes_the_race_and_resumes_it()
    {
        Race();
        // The pause button at 300, 440 stops time and the ground. The speed-up tap and the
        // steering tap made while paused change neither the car, the clock nor the top speed.
        Run("tap 300 440", "wait 0.2");
        Assert.Equal(1, TimerControlScript.pauseVar);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Find("pauseOffBut").active && !Find("pauseOnBut").active);
        Assert.Equal(1, AnimatedTextureUV.stopGroundAni);
        float z = Position("Car").z, seconds = TimerControlScript.seconds;
        Run("tap 580 440", "tap 50 200", "wait 1");
        Assert.Equal(z, Position("Car").z);
        Assert.Equal(seconds, TimerControlScript.seconds);
        Assert.Equal(6.5f, GlobalDefinitions.TopSpeed);
        Run("tap 300 440", "wait 0.1");
        Assert.Equal(0, TimerControlScript.pauseVar);
        Assert.Equal(1, Time.timeScale);
        Assert.True(Position("Car").z > z);
    }

    [Fact]
    public void Sound_and_speed_up_toggle_and_toggle_back()
    {
        Race();
        // The tap at 490, 440 toggles sound. The tap at 580, 440 toggles speed-up, which doubles
        // both top and current speed from 6.5 to 13 and halves them back again.
        Run("tap 490 440");
        Assert.Equal(0, showLogo.soundOnOff);
        Assert.False(Find("BgSound1").audio.isPlaying);
        Assert.True(Find("SoundOnBut").active);
        Run("tap 490 440");
        Assert.Equal(1, showLogo.soundOnOff);
        Run("tap 580 440");
        Assert.Equal(13f, GlobalDefinitions.TopSpeed);
        Assert.Equal(13f, Car.IncreaseMotSpeed1);
        Assert.True(Find("SPEEDUP_ENABLED").active);
        Run("tap 580 440");
        Assert.Equal(6.5f, GlobalDefinitions.TopSpeed);
        Assert.Equal(6.5f, Car.IncreaseMotSpeed1);
    }

    [Fact]
    public void The_in_race_menu_asks_first_no_resumes_and_yes_goes_to_the_main_menu()
    {
        Race();
        // The menu button pauses the race behind a confirmation. No at 480, 290 resumes the race,
        // and Yes at 320, 290 loads the menu.
        Run("tap 210 440", "wait 0.2");
        Assert.True(Shows("\nAre you sure?"));
        Assert.Equal(0, Time.timeScale);
        Run("tap 480 290", "wait 0.1");
        Assert.False(Shows("\nAre you sure?"));
        Assert.Equal(1, Time.timeScale);
        Run("tap 210 440", "tap 320 290");
        Assert.Equal("showlogo", Engine.SceneName);
    }

    [Fact]
    public void Game_over_submit_asks_a_name_empty_is_unknown_then_the_high_scores()
    {
        Race();
        TimerControlScript.seconds = 1;
        // At game over, 290, 340 asks for a name. Confirming with nothing typed stores Unknown and
        // sends one score to the medium leaderboard, since the base class sets difficulty 1.
        Run("wait 0.1", "tap 290 340");
        Assert.True(Shows("\nPlease enter your name"));
        Run("tap 320 290", "wait 0.1");
        Assert.Equal("HighScore2", Engine.SceneName);
        Assert.Equal("Unknown", HighScoreStore1.playerName);
        Assert.Equal("LEADERBOARD_ID_MEDIUM", callcs.scores.Single().Key);
    }

    [Fact]
    public void Game_over_retry_restarts_the_race()
    {
        Race();
        TimerControlScript.seconds = 1;
        // Retry at 500, 340 reloads mainScene, and after another 7 s the car is more than 500
        // along.
        Run("wait 0.1", "tap 500 340");
        Assert.Equal("mainScene", Engine.SceneName);
        Run("wait 7");
        Assert.True(Position("Car").z > 500);
    }

    [Fact]
    public void The_demo_counts_down_drives_crashes_into_the_other_car_and_goes_past_the_camera()
    {
        GlobalDefinitions.TopSpeed = 0;
        Boot("CarAnim");
        // The demo's signal value counts down from 5 to 1 in four seconds while the demo car moves
        // toward lower z.
        Assert.Equal(5, CarAnim.SignalValue);
        float z = Position("DemoCar").z;
        Run("wait 4");
        Assert.Equal(1, CarAnim.SignalValue);
        Assert.True(Position("DemoCar").z < z);
        Run("wait 2");
        // By 6 s the other car is gone, the wreck has spawned and the demo car plays its obstacle
        // clip; 10 s later both demo objects have been removed.
        Assert.Null(Find("DummyCar1_1"));
        Assert.NotNull(Find("DemoCarCrush(Clone)"));
        Assert.True(Find("DemoCar").animation.IsPlaying("obstacle"));
        Run("wait 10");
        Assert.Null(Find("DemoCar"));
        Assert.Null(Find("DemoCarBody"));
    }

    [Fact]
    public void Upkeep_lays_road_and_trees_ahead_and_clears_what_falls_behind()
    {
        Car car = Race();
        Assert.Contains(Engine.SceneObjects, g => g.name == "Road(Clone)" && g.transform.position.z > car.transform.position.z + 3000);
        Assert.Contains(Engine.SceneObjects, g => g.name == "Tree2(Clone)" && g.transform.position.x == -25);
        // Places a wreck at the car, which upkeep must clear once the car has moved on.
        Object.Instantiate(GlobalDefinitions.CarCrushTransforms[0], car.transform.position, Quaternion.identity);
        // A lane change spawns the shift sound, and it is gone 1.1 s after the tilt ends.
        Run("tilt 0.6", "wait 0.1");
        Assert.NotNull(Find("CarShiftSound(Clone)"));
        Run("tilt 0", "wait 1.1");
        Assert.Null(Find("CarShiftSound(Clone)"));
        // Moving the car 4000 ahead leaves road and trees behind the camera. Upkeep clears road
        // more than 2000 behind and trees more than 10 behind.
        car.transform.position += new Vector3(0, 0, 4000);
        Run("wait 1.1");
        float behind = GlobalDefinitions.goMainCamera.transform.position.z;
        Assert.DoesNotContain(Engine.SceneObjects, g => g.name == "Road(Clone)" && g.transform.position.z <= behind - 2000);
        Assert.DoesNotContain(Engine.SceneObjects, g => g.name.StartsWith("Tree") && g.transform.position.z <= behind - 10);
        Assert.Null(Find("CarCrush_red(Clone)"));
        // A landscape-right device sets the screen orientation; a portrait device leaves it as it
        // was.
        Input.deviceOrientation = DeviceOrientation.LandscapeRight;
        Run("wait 0.1");
        Assert.Equal(iPhoneScreenOrientation.LandscapeRight, iPhoneSettings.screenOrientation);
        Input.deviceOrientation = DeviceOrientation.Portrait;
        Run("wait 0.1");
        Assert.Equal(iPhoneScreenOrientation.LandscapeRight, iPhoneSettings.screenOrientation);
    }

    [Fact]
    public void Ground_scrolls_while_racing_and_stops_on_a_crash_and_at_game_over()
    {
        Race();
        Material ground = Find("Ground").renderer.material;
        // The ground offset moves while racing. After a hit it holds still for 0.5 s and moves
        // again within the next second; at game over it stops.
        float offset = ground.mainTextureOffset.y;
        Run("wait 0.1");
        Assert.NotEqual(offset, ground.mainTextureOffset.y);
        Vector3 car = Position("Car");
        Engine.SceneObjects.First(g => g.name == "DummyCar1(Clone)").transform.position = new Vector3(0, 2.1f, car.z + 20);
        Run("wait 0.1");
        offset = ground.mainTextureOffset.y;
        Run("wait 0.5");
        Assert.Equal(offset, ground.mainTextureOffset.y);
        Run("wait 1");
        Assert.NotEqual(offset, ground.mainTextureOffset.y);
        TimerControlScript.seconds = 1;
        Run("wait 0.1");
        offset = ground.mainTextureOffset.y;
        Run("wait 0.5");
        Assert.Equal(offset, ground.mainTextureOffset.y);
    }

    [Theory]
    [InlineData(4.05f, 0f)]
    [InlineData(-4.1f, -9f)]
    [InlineData(12.5f, 9f)]
    [InlineData(-14f, -14f)]
    public void Lane_bands_snap_the_car_to_the_lane_centres(float x, float lane)
    {
        Car car = Race();
        // Sets x by hand and calls the snap directly. 4.05 falls in the centre band, -4.1 and 12.5
        // fall in the outer bands, and -14, outside every band, stays where it is.
        car.transform.position = new Vector3(x, car.transform.position.y, car.transform.position.z);
        car.ControlXPosition();
        Assert.Equal(lane, car.transform.position.x);
    }

    [Theory]
    [InlineData(1, new[] { 3, 5, 5, 7, 7, 7 })]
    [InlineData(2, new[] { 3, 7, 11, 11, 11, 11 })]
    public void Levels_raise_the_traffic_cap_until_it_passes_the_most_for_the_difficulty(int difficulty, int[] caps)
    {
        GlobalDefinitions.Difficulty = difficulty;
        Boot("mainScene");
        // The cap is a private instance field, so it is read by reflection after each level
        // change.
        var cap = typeof(ResourcesLoad).GetField("intDifficulty_MaxCarsPerLane", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        ResourcesLoad loader = Find("GameScripts").GetComponent<ResourcesLoad>();
        // Both difficulties start with a cap of 3 at level 1; difficulty 1 stops rising at 7 and
        // difficulty 2 at 11.
        for (int level = 1; level <= caps.Length; level++)
        {
            TimerControlScript.Levels = level;
            Run("wait 0.1");
            Assert.Equal(caps[level - 1], cap.GetValue(loader));
        }
    }

    [Fact]
    public void The_fuel_index_counts_tenths_of_the_tank_and_the_can_avoids_the_cars_lane()
    {
        Car car = Race();
        Transform empty = Find("FuelEmptyMileStone").transform;
        // 3040 and 2990 left sit on either side of 3000, where the gauge steps from guiFuel3 to
        // guiFuel2.
        foreach ((float left, string gauge) in new[] { (3040f, "guiFuel3"), (2990f, "guiFuel2") })
        {
            empty.position = new Vector3(0, 0, car.transform.position.z + left);
            Run("wait 0.1");
            Assert.Equal(gauge, Find("guiEnergyBar").guiTexture.texture.name);
        }
        Assert.NotEqual(0, Find("fuel_red").transform.position.z);
        // With the car held in the left lane, the can appears in the centre or right lane.
        Run("tilt -0.6", "wait 1");
        empty.position = new Vector3(0, 0, car.transform.position.z + 1150);
        Run("wait 0.1");
        Assert.Contains(GlobalDefinitions.goFuelCan.transform.position.x, new[] { 0f, 9f });
    }
}
