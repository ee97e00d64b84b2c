// The game's nine scenes in build order, built in code as the host's part: every object, component,
// prefab, resource and public field that the scripts find or read. Art is blank placeholder
// textures with telling names. Road and lanes run along +z at x -9, 0 and 9.
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Each builder below only creates objects and sets fields; AddAll hands it to Engine.AddScene
/// under the scene name that show prints and that Boot waits for.
/// </summary>
public static class Scenes
{
    public static void AddAll()
    {
        Engine.AddScene("playMovie", () => Add<PlayMovie>(Obj("PlayMovie")));
        Engine.AddScene("showlogo", MainMenu);
        Engine.AddScene("SceneAnimation", Intro);
        Engine.AddScene("mainScene", Race);
        Engine.AddScene("HighScore2", HighScoreTable);
        Engine.AddScene("HighScore", () => Add<HighScoreStore>(Obj("NameEntry")));
        Engine.AddScene("settings", Settings);
        Engine.AddScene("openfeint", () =>
        {
            Add<openfeint>(Obj("OpenFeintMenu"));
            Add<callcs>(Obj("callcs"));
        });
        Engine.AddScene("CarAnim", CarDemo);
    }

    /// <summary>
    /// The parent is set before localPosition, so x, y and z end up relative to the parent: the
    /// parent setter keeps the world position, and the next line overrides it. With no parent they
    /// are world coordinates.
    /// </summary>
    static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
    {
        var go = new GameObject(name);
        go.transform.parent = parent?.transform;
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    // Adds a component; its GUI styles and skins get instances, as a saved scene gives them.
    static T Add<T>(GameObject go) where T : Component
    {
        // Only public instance fields still null after the component is created get an instance,
        // so a style a script sets itself is kept; a GUIStyle field named titleStyle would get a
        // style named titleStyle.
        T component = go.AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
            if (field.FieldType == typeof(GUIStyle) && field.GetValue(component) == null)
                field.SetValue(component, new GUIStyle { name = field.Name });
            else if (field.FieldType == typeof(GUISkin) && field.GetValue(component) == null)
                field.SetValue(component, new GUISkin());
        return component;
    }

    /// <summary>
    /// The texture has no pixels; its name is all that tells one from another.
    /// </summary>
    static Texture2D Tex(string name) => new Texture2D { name = name };

    /// <summary>
    /// The default inset is zero in every field, and grey 0.5 with alpha 0.5 is the look Unity
    /// gives a GUITexture by default; the dimming overlays pass alpha 0.
    /// </summary>
    static GameObject Gui(string name, string texture, float alpha = 0.5f, Rect inset = default)
    {
        GUITexture image = Add<GUITexture>(Obj(name));
        image.texture = Tex(texture);
        image.pixelInset = inset;
        image.color = new Color(0.5f, 0.5f, 0.5f, alpha);
        return image.gameObject;
    }

    static GameObject Audio(string name)
    {
        GameObject go = Obj(name);
        Add<AudioSource>(go);
        return go;
    }

    // A one-shot sound prefab that removes itself.
    static Transform Sound(string name)
    {
        GameObject go = Audio(name);
        Add<SoundDelete>(go);
        // Scripts' fields take the prefab's Transform, so that is what is returned.
        return Engine.MakePrefab(go).transform;
    }

    static void Box(GameObject go, float width, float height, float length) =>
        Add<BoxCollider>(go).size = new Vector3(width, height, length);

    /// <summary>
    /// Without these sizes a Renderer's bounds would be a 1-unit cube; the defaults make a box 4
    /// wide, 4 tall and 10 long along z.
    /// </summary>
    static GameObject Shaped(GameObject go, string texture, float width = 4, float height = 4, float length = 10)
    {
        Renderer renderer = Add<Renderer>(go);
        renderer.material.mainTexture = Tex(texture);
        renderer.size = new Vector3(width, height, length);
        return go;
    }

    // The clips of a driven car: the wheels turn, a jump, and the hit by an obstacle or traffic.
    static void CarClips(GameObject car)
    {
        // No clip has from or to, so they only keep time: the wheels loop each second, a jump
        // lasts 1 second and a hit 1.5 seconds, then stops.
        Animation clips = Add<Animation>(car);
        clips.AddClip("wheel", 1, true);
        clips.AddClip("jump", 1);
        clips.AddClip("obstacle", 1.5f);
    }

    static void MainMenu()
    {
        GameObject menu = Audio("MainMenu");
        Add<screenOrientation>(menu);
        showLogo logo = Add<showLogo>(menu);
        logo.SettingTexture = Gui("SettingTexture", "settings_panel", 0.5f, new Rect(160, 60, 480, 330));
        logo.BackGroundSound = Audio("BackGroundSound");
        Add<callcs>(Obj("ScriptingObject"));
        Gui("TopTenScore_MainMenu", "topten_panel");
        Gui("main_button", "main_menu_buttons");
        foreach (string glow in new[] { "guiGlow_Control_Acc", "guiGlow_Control_Btn", "guiGlow_Sound_On", "guiGlow_Sound_Off", "guiGlow_Difficulty" })
            Gui(glow, "glow");
        Gui("guiDisabled", "dim", 0);
        // The menu's car drives into a parked truck, and the clip starts over when it ends.
        GameObject animated = Obj("main_menu_animation");
        Add<mainMenuCarDisplay>(animated);
        // menu_drive moves main_menu_animation from the origin to z 40 in 4 seconds, carrying the
        // child menu_car; the car's drawn box, 10 long, first touches the truck's collider (z 35
        // to 45) at z 30, three seconds in.
        AnimationState drive = Add<Animation>(animated).AddClip("menu_drive", 4);
        drive.from = Vector3.zero;
        drive.to = new Vector3(0, 0, 40);
        TextureSwapScript swap = Add<TextureSwapScript>(Shaped(Obj("menu_car", 0, 0, 0, animated), "menu_car"));
        // The normal texture is the very Texture2D the renderer already shows, so swapping back
        // restores exactly it.
        swap.normalTexture = (Texture2D)swap.renderer.material.mainTexture;
        swap.crushTexture = Tex("menu_car_crushed");
        GameObject truck = Obj("menu_truck", 0, 0, 40);
        Box(truck, 4, 4, 10);
        swap.truck = truck.transform;
    }

    static void Intro()
    {
        GameObject intro = Audio("SceneAnimation");
        // moveCamera plays once over 5 seconds; RoadImageAni below loops every second.
        Add<Animation>(intro).AddClip("moveCamera", 5);
        Add<NextLevelMainMenu>(intro);
        GameObject road = Obj("RoadImage");
        Add<Animation>(road).AddClip("RoadImageAni", 1, true);
        Add<RoadAniPlay>(road);
        Obj("Camera", 0, 5, -20);
        // BgSound is a prefab handed over as its Transform; the spawner sits at z 10.
        Add<SceneAniForSound>(Obj("SoundSpawner", 0, 0, 10)).BgSound = Engine.MakePrefab(Audio("BgSound")).transform;
    }

    static void Race()
    {
        GameObject scripts = Audio("GameScripts");
        Add<GlobalDefinitions>(scripts);
        Add<screenOrientation>(scripts);
        ResourcesLoad loader = Add<ResourcesLoad>(scripts);
        TimerControlScript timer = Add<TimerControlScript>(scripts);
        Add<callcs>(Obj("ScriptingObject"));

        // The player's car carries the camera. Its collider is long enough that no fixed step
        // jumps over traffic, narrow enough to hit its own lane only, and tall enough for the
        // pickups' rays, cast 4 above it.
        GameObject carObject = Audio("Car");
        carObject.transform.position = new Vector3(0, -1.17f, 0);
        carObject.tag = "Car";
        CarClips(carObject);
        // Lanes are 9 apart and car and traffic are both 4 wide, so their x ranges (half-widths 2
        // plus 2) overlap only in the same lane; the car spans 20 along z, twice a traffic car's
        // 10.
        Box(carObject, 4, 10, 20);
        Add<Rigidbody>(carObject);
        // The camera is a child at (0, 10, -30) from the car, so it follows it; the shadow below
        // is not a child and stays at world (0, -2, 0) unless a script moves it.
        Obj("MainCamera", 0, 10, -30, carObject);
        Car car = Add<Car>(carObject);
        car.MainCarShadow1 = Obj("CarShadow", 0, -2, 0).transform;
        car.carShift = Sound("CarShiftSound");
        // The four start lights sit 35 pixels apart, from x 330 to 435; only the last uses the go
        // texture.
        car.Plane1 = Gui("Signal1", "signal_light", 0.5f, new Rect(330, 100, 30, 30));
        car.Plane2 = Gui("Signal2", "signal_light", 0.5f, new Rect(365, 100, 30, 30));
        car.Plane3 = Gui("Signal3", "signal_light", 0.5f, new Rect(400, 100, 30, 30));
        car.Plane4 = Gui("Signal4", "signal_light_go", 0.5f, new Rect(435, 100, 30, 30));
        GameObject fuelCan = Shaped(Obj("FuelEnergy"), "fuel_can");
        FuelEnegyAdd fuel = Add<FuelEnegyAdd>(fuelCan);
        fuel.PetrolBonusSound = Sound("PetrolBonusSound");
        // The glow is a child of the can when the can becomes a prefab, and the script's field
        // points at it.
        fuel.goGlowIndicator = Obj("FuelGlow", 0, 0, 0, fuelCan).transform;
        car.FuelEnergy = Engine.MakePrefab(fuelCan);
        Audio("BgSound1");
        Audio("MainCarSound1");
        Audio("jumpsound");
        Obj("FuelEmptyMileStone");

        Gui("DashBoard", "dashboard", 0.5f, new Rect(0, 0, 800, 100));
        Gui("guiDisabled", "dim", 0);
        Gui("guiPlayPause", "play_pause", 0.5f, new Rect(270, 10, 70, 80));
        Gui("guiSpeedUp", "speed_up", 0.5f, new Rect(535, 10, 90, 80));
        Gui("guiEnergyBar", "guiFuel9", 0.5f, new Rect(0, 60, 200, 30));
        Gui("fuel_green", "fuel_green", 0.5f, new Rect(300, 60, 20, 30));
        Gui("fuel_red", "fuel_red", 0.5f, new Rect(300, 60, 20, 30));
        timer.pauseOnBut = Gui("pauseOnBut", "pause_on");
        timer.pauseOffBut = Gui("pauseOffBut", "pause_off");
        timer.SoundOnBut = Gui("SoundOnBut", "sound_on");
        timer.SoundOffBut = Gui("SoundOffBut", "sound_off");
        timer.SPEEDUP_DISABLED = Gui("SPEEDUP_DISABLED", "speedup_disabled");
        timer.SPEEDUP_ENABLED = Gui("SPEEDUP_ENABLED", "speedup_enabled");
        timer.gamestatus = Gui("GameStatus", "game_over", 0.5f, new Rect(0, 120, 400, 250));
        timer.hurryup = Tex("hurryup");
        // Ten textures, guiFuel0 to guiFuel9, each at the index of its number.
        timer.guiFuel = Enumerable.Range(0, 10).Select(i => (Texture)Tex("guiFuel" + i)).ToArray();

        // The ground is 60 by 60 and flat (height 0), just below the car at y -1.17.
        Add<AnimatedTextureUV>(Shaped(Obj("Ground", 0, -2.1f, 0), "ground", 60, 0, 60));
        GameObject banner = Obj("MilestoneBanner");
        Add<TextMesh>(banner);
        Add<MilestoneBannerText>(banner);
        Add<TextMesh>(Obj("UsernameText"));

        // Traffic in three colours; each wreck has the colour of the car it was.
        string[] colours = { "red", "blue", "yellow" };
        // Both arrays come from the same colours array, so index 0 is red, 1 blue and 2 yellow in
        // each, and a wreck matches its car's texture by index.
        loader.carTextureInspector = colours.Select(c => (Texture)Tex("car_" + c)).ToArray();
        loader.CarCrushTransforms_Inspector = colours.Select(c =>
        {
            GameObject wreck = Shaped(Obj("CarCrush_" + c), "car_crushed_" + c);
            Add<CarCrush>(wreck);
            return Engine.MakePrefab(wreck);
        }).ToArray();
        loader.DummyCar1 = Traffic("DummyCar1");
        // Each traffic prefab gets its own DummyCarAdd script and its own crash sound prefab,
        // though all three sounds share one name.
        Add<DummyCarAdd1>(loader.DummyCar1).CarCrushSound = Sound("CarHitFerariSound");
        loader.DummyCar2 = Traffic("DummyCar2");
        Add<DummyCarAdd2>(loader.DummyCar2).CarCrushSound = Sound("CarHitFerariSound");
        loader.DummyCar3 = Traffic("DummyCar3");
        Add<DummyCarAdd3>(loader.DummyCar3).CarCrushSound = Sound("CarHitFerariSound");
        // 30 wide covers x -15 to 15: the lanes at -9, 0 and 9 plus a 4-wide car's 2 on each side;
        // 2000 long along z.
        GameObject road = Shaped(Obj("Road"), "road", 30, 0, 2000);
        Add<RemoveRoad>(road);
        loader.TestingRoad1 = Engine.MakePrefab(road);
        loader.Tree1_GB = Tree("Tree1");
        loader.Tree2_GB = Tree("Tree2");
        loader.Tree3_GB = Tree("Tree3");
        loader.Tree4_GB = Tree("Tree4");
        loader.Obstacles1 = Obstacle("Obstacles1");
        loader.Obstacles2 = Obstacle("Obstacles2");
        loader.Obstacles3 = Obstacle("Obstacles3");
        GameObject tin = Obj("TinObstacle");
        Add<Tin_Obstacle_Add>(tin);
        loader.TinObstalce1 = Engine.MakePrefab(tin);

        GameObject sphere = Shaped(Obj("Sphere"), "checkpoint");
        Add<SphereAdd>(sphere);
        // Sphere and the time bonus are registered as named resources rather than set on the
        // loader; the bonus and its glow come along as children of the container.
        Engine.AddResource("Sphere", sphere);
        GameObject container = Obj("TimeGainContainer");
        GameObject bonus = Shaped(Obj("TimeGain", 0, 0, 0, container), "time_bonus");
        TimeGainScript gain = Add<TimeGainScript>(bonus);
        gain.TimeBonusSound = Sound("TimeBonusSound");
        gain.goGlowIndicator = Obj("TimeGlow", 0, 0, 0, bonus).transform;
        Engine.AddResource("TimeGainContainer", container);
    }

    static GameObject Traffic(string name)
    {
        GameObject go = Obj(name);
        go.tag = "DummyCar";
        Box(go, 4, 10, 10);
        Add<Rigidbody>(go);
        // The inner Obj runs first, so the body sits at dummucar/MAIN CAR BODY under the root,
        // which holds the tag, collider and rigidbody; every traffic body shows car_red at first.
        Shaped(Obj("MAIN CAR BODY", 0, 0, 0, Obj("dummucar", 0, 0, 0, go)), "car_red");
        return Engine.MakePrefab(go);
    }

    static GameObject Tree(string name)
    {
        GameObject tree = Shaped(Obj(name), "tree");
        Add<mileStoneAdd>(tree);
        Add<mipmap>(tree);
        return Engine.MakePrefab(tree);
    }

    static GameObject Obstacle(string name)
    {
        // Obstacles carry only a tag and their script: no collider and no renderer.
        GameObject obstacle = Obj(name);
        obstacle.tag = "Obstacle";
        Add<ObstaclesAdd>(obstacle);
        return Engine.MakePrefab(obstacle);
    }

    static void HighScoreTable()
    {
        HighScoreStore1 table = Add<HighScoreStore1>(Audio("HighScoreTable"));
        table.BackGroundSound = Audio("BackGroundSound");
        table.topscore = Gui("topscore", "topten_panel");
        Gui("guiDisabled", "dim", 0);
    }

    static void Settings()
    {
        Gui("SettingsScreen", "settings_screen");
        foreach (string glow in new[] { "cont_accel_glow", "cont_button_glow", "soundon_glow", "soundoff_glow", "diff_glow" })
            Gui(glow, "glow");
        Gui("guiLoading", "loading");
        Add<settings>(Obj("Settings"));
    }

    static void CarDemo()
    {
        Obj("MainCamera", 0, 5, 0);
        Audio("BgSound1");
        Audio("MainCarSound1");
        GameObject other = Shaped(Obj("DummyCar1_1"), "car_blue");
        Box(other, 4, 10, 10);
        Add<Rigidbody>(other);
        // Starts behind DummyCar1_1, which its Start puts at z 1067, and catches it up.
        GameObject demo = Audio("DemoCar");
        demo.transform.position = new Vector3(0, -0.8f, 1150);
        Shaped(Obj("DemoCarBody", 0, 0, 0, demo), "car_player");
        CarClips(demo);
        Box(demo, 4, 10, 20);
        // The wreck shows car_crushed_blue, matching DummyCar1_1's car_blue texture.
        Add<CarAnim>(demo).carCrush = Engine.MakePrefab(Shaped(Obj("DemoCarCrush"), "car_crushed_blue"));
    }
}
