/*
 * Builds each scene by hand: it creates GameObjects with tags and parents, adds components and
 * wires their inspector fields to one another, then registers the three builders with Host under
 * scene names. ChooseRun fills GameOptions with one equipped item and a one-level dungeon. It must
 * run before Game loads, since GameInitializer reads both when that scene starts. The tags set
 * here are the ones the static Instance properties search for, so renaming either side breaks the
 * lookup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The host's part: the Game, Home and Credits scenes as their scene files would hold them
/// (objects, components, inspector values, tags, layers and prefabs), registered by name.
/// </summary>
public static class Scenes {
    /// <summary>
    /// Each name must match the string passed to Application.LoadLevel, as in Program.
    /// </summary>
    public static void Register() {
        Host.RegisterScene("Game", Game);
        Host.RegisterScene("Home", Home);
        Host.RegisterScene("Credits", Credits);
    }

    /// <summary>
    /// What the level select screen leaves for a run: the coin vacuum equipped, level 1-1.
    /// </summary>
    public static void ChooseRun() {
        // The vacuum prefab carries a sphere collider and its controller. The initializer is
        // handed that same collider, whose radius Program prints after GameInitializer spawns the
        // prefab on the dude.
        GameObject vacuum = Host.Prefab("CoinVacuum");
        vacuum.AddComponent<SphereCollider>();
        vacuum.AddComponent<CoinVacuumController>();
        vacuum.AddComponent<CoinVacuumInitializer>().SphereCollider = vacuum.GetComponent<SphereCollider>();
        // A new Equipment drops anything equipped before, and AddItem raises EquipmentChangeEvent
        // through Events.
        GameOptions.Equipment = new Equipment();
        // GameInitializer instantiates the manifestation's Prefab under the dude. While this
        // manifestation is current, CumulativeModifier(CoinVacuumRadius) sums its 3.
        GameOptions.Equipment.AddItem(new Item {
            Name = "Coin Vacuum", Type = ItemType.CoinVacuum, Category = ItemCategory.Gear, UnlockedByDefault = true,
            Manifestations = new List<ItemManifestation> {
                new ItemManifestation { ModifierType = ModifierType.CoinVacuumRadius, ModifierValue = 3, Prefab = vacuum }
            }
        });
        // The rows use C and E, the characters given element prefabs in Game. Stars follow
        // GameSuccessStarsInitializer: star i lights at a score of at least StarScores[i], so a
        // score of 60 lights the first two.
        Level level = new Level { Name = "1-1", ChunkDefinition = new[] { "C.E", ".C." }, StarScores = new[] { 10, 50, 100 } };
        GameObject decor = Host.Prefab("Torches");
        // CurrentLevel is the same object as the dungeon's only level. The theme is what
        // GameInitializer passes to ChunkFactory.Create.
        GameOptions.GameRules = new GameRules {
            CurrentLevel = level,
            CurrentDungeon = new Dungeon { Levels = new[] { level }, Theme = new DungeonTheme { Ground = new Material("Stone"), DecorPrefab = decor } }
        };
    }

    /// <summary>
    /// The dude, the input and the camera dolly sit under Dolly, which sits under Propeller. The z
    /// motion that DudePropeller.Update applies to its own transform therefore carries them all.
    /// </summary>
    public static void Game() {
        // Tagged DudePropeller so DudePropeller.Instance finds it.
        DudePropeller propeller = Object("Propeller", "DudePropeller").AddComponent<DudePropeller>();
        propeller.MaxSpeed = 10;
        GameObject dolly = Object("Dolly", "Dolly", propeller.gameObject);
        GameObject dude = Object("Dude", "Untagged", dolly);
        DudeAnimator animator = dude.AddComponent<DudeAnimator>();
        animator.SpriteRenderer = dude.AddComponent<SpriteRenderer>();
        dude.AddComponent<SphereCollider>();
        DudeEnemyCollisionController collisions = dude.AddComponent<DudeEnemyCollisionController>();
        collisions.DudeSuperSizer = dude.AddComponent<DudeSuperSizer>();
        // Log turns effects into printed lines, giving blood, death sound and hit pause a visible
        // trace in the output.
        collisions.BloodSpawner = Log(dude, "blood spatters");
        GameObject input = Object("Input", "Untagged", dolly);
        InputFilter filter = input.AddComponent<InputFilter>();
        filter.AccelerometerAdapter = input.AddComponent<AccelerometerAdapter>();
        DudeController controller = input.AddComponent<DudeController>();
        controller.InputFilter = filter;
        controller.Dude = dude.transform;

        GameEnder ender = dolly.AddComponent<GameEnder>();
        DudeDeathController death = dolly.AddComponent<DudeDeathController>();
        death.GameEnder = ender;
        death.DudeAnimator = animator;
        death.DudePropeller = propeller;
        death.BloodSpawnAction = Log(dolly, "blood pool");
        death.DeathSoundEffect = Log(dolly, "death sound");
        death.PlayerTransform = dude.transform;
        // When passed to DudePropeller.ModifySpeed, the skid ramps the speed from 10 to 0 over 0.5
        // s: 5 at 0.25 s, then holding at 0.
        death.DeathSkidSpeedModifier = new SpeedModifier { StartingSpeed = 10, TargetSpeed = 0, AccelerationTime = 0.5f };

        // Tagged so CameraDolly.Instance finds it. SlowMode and FastMode copy these two vectors
        // into the camera's local position.
        CameraDolly cameraDolly = Object("CameraDolly", "CameraDolly", dolly).AddComponent<CameraDolly>();
        GameObject mainCamera = Object("Main Camera", "MainCamera", cameraDolly.gameObject);
        mainCamera.AddComponent<Camera>();
        cameraDolly.Camera = mainCamera.transform;
        cameraDolly.FastPosition = new Vector3(0, 8, -6);
        cameraDolly.SlowPosition = new Vector3(0, 6, -4);
        // CameraShaker.Instance looks up this tag and forwards Shake to the shaker on the main
        // camera.
        CameraShaker cameraShaker = Object("CameraShaker", "CameraShaker").AddComponent<CameraShaker>();
        cameraShaker.GameObjectShaker = mainCamera.AddComponent<GameObjectShaker>();
        HitPauser hitPauser = Object("HitPauser", "HitPauser").AddComponent<HitPauser>();
        hitPauser.HitPauseAction = Log(hitPauser.gameObject, "hit pause");
        Object("SceneTransitioner", "SceneTransitioner").AddComponent<SceneTransitioner>();

        GameObject ui = Object("UI", "GameUITransitioner");
        GameUiTransitioner transitioner = ui.AddComponent<GameUiTransitioner>();
        transitioner.NavigationController = ui.AddComponent<NavigationController>();
        // Window creates each window inactive, so none of them shows up in Program's
        // FindObjectsOfType listing until something activates it.
        transitioner.NavigationController.StartingWindow = Window("HudWindow", ui);
        transitioner.FailureWindow = Window("FailureWindow", ui);
        transitioner.PreSuccessWindow = Window("PreSuccessWindow", ui);
        transitioner.DeathFlyoverWindow = Window("DeathFlyoverWindow", ui);
        DeathFlyoverWindowInitializer flyoverWindow = transitioner.DeathFlyoverWindow.gameObject.AddComponent<DeathFlyoverWindowInitializer>();
        GotoHomeAction gotoHome = ui.AddComponent<GotoHomeAction>();
        gotoHome.ReturnToLevelScreen = true;
        flyoverWindow.PostAnimationAction = gotoHome;
        flyoverWindow.DeathFlyoverAnimator = Object("Flyover").AddComponent<DeathFlyoverAnimator>();
        GameObject flyoverCamera = Object("FlyoverCamera", "Untagged", dude);
        // One camera is shared by the window initializer and the animator. It sits 3 up and 6 back
        // from the dude and starts inactive.
        flyoverWindow.FlyoverCamera = flyoverWindow.DeathFlyoverAnimator.FlyoverCamera = flyoverCamera.AddComponent<Camera>();
        flyoverCamera.transform.localPosition = new Vector3(0, 3, -6);
        flyoverCamera.SetActive(false);
        DeathFlyoverAnimator flyover = flyoverWindow.DeathFlyoverAnimator;
        flyover.EaseType = iTween.EaseType.easeInOutQuad;
        flyover.CameraStartPosition = new Vector3(0, 40, -30);
        flyover.CameraObstructionRemover = flyover.gameObject.AddComponent<CameraObstructionRemover>();
        // CameraObstructionRemover.Remove deactivates only colliders on the Obstruction layer.
        flyover.CameraObstructionRemover.ObstructionLayers = LayerMask.GetMask("Obstruction");
        flyover.ScreenFlasher = Object("Flash").AddComponent<ScreenFlasher>();
        flyover.ScreenFlasher.UISprite = flyover.ScreenFlasher.gameObject.AddComponent<UISprite>();
        flyover.ReverseSoundEffectPlayer = Object("ReverseSound").AddComponent<SoundEffectPlayer>();
        flyover.ReverseSoundEffectPlayer.AudioSource = flyover.ReverseSoundEffectPlayer.gameObject.AddComponent<AudioSource>();

        // Tagged so that PrefabRepository.Instance, which DungeonElementFactory calls, finds it.
        PrefabRepository prefabs = Object("PrefabRepository", "PrefabRepository").AddComponent<PrefabRepository>();
        prefabs.ChunkPrefab = ChunkPrefab();
        // These are the characters the level's ChunkDefinition uses. ElementPrefab also gives each
        // prefab a GameObjectRepooler, so removed elements go back into the pool.
        prefabs.ElementPrefabs = new[] {
            new DungeonElementPrefab { Character = 'C', Prefab = ElementPrefab("Coin", "Pickup", "Untagged") },
            new DungeonElementPrefab { Character = 'E', Prefab = ElementPrefab("Skeleton", "Enemy", "Enemy") }
        };
        prefabs.ElementPrefabs[0].Prefab.AddComponent<PickupPropeller>();
        // The skeleton is the Enemy-tagged object Program hits; EnemyCollisionController.Hit
        // counts a kill and destroys it.
        prefabs.ElementPrefabs[1].Prefab.AddComponent<EnemyCollisionController>();

        Character character = Object("Character").AddComponent<Character>();
        character.RunSpritePrefix = "dude_run_";
        character.SlowSpritePrefix = "dude_slow_";
        character.DieSpritePrefix = "dude_die_";
        character.WinSpritePrefix = "dude_win_";
        GameInitializer initializer = Object("GameInitializer").AddComponent<GameInitializer>();
        initializer.GameUiTransitioner = transitioner;
        initializer.DudeAnimator = animator;
        initializer.Character = character;
        initializer.DudeEnemyCollisionController = collisions;
        initializer.Dude = dude.transform;
        initializer.ChunkParent = Object("Chunks").transform;
        // ChunkFactory.Create starts laying chunks at this position, 10 ahead of the origin on z.
        initializer.ChunkParent.position = new Vector3(0, 0, 10);
    }

    public static void Home() {
        Object("SceneTransitioner", "SceneTransitioner").AddComponent<SceneTransitioner>();
        GameObject home = Object("Home");
        HomeInitializer initializer = home.AddComponent<HomeInitializer>();
        initializer.StoreEventController = home.AddComponent<StoreEventController>();
        initializer.OpenIabInitializer = home.AddComponent<OpenIabInitializer>();
        initializer.AppConfigUpdater = home.AddComponent<AppConfigUpdater>();
        // The same NavigationController serves the initializer and is the parent of every pushed
        // window.
        NavigationController navigation = initializer.NavigationController = home.AddComponent<NavigationController>();
        navigation.StartingWindow = Window("MainWindow", home);
        HomeMainWindowInitializer main = navigation.StartingWindow.gameObject.AddComponent<HomeMainWindowInitializer>();
        main.TransitionToDungeonSelectionAction = Push(navigation, "DungeonSelectWindow");
        main.TransitionToLevelSelectionAction = Push(navigation, "LevelSelectWindow");
        main.TransitionToOptionsAction = Push(navigation, "OptionsWindow");
    }

    public static void Credits() {
        GameObject credits = Object("Credits");
        credits.AddComponent<CreditsScroller>();
        CreditsGenerator generator = Object("CreditsGenerator").AddComponent<CreditsGenerator>();
        generator.CreditsParent = credits.transform;
        generator.LogoPrefab = Host.Prefab("Logo");
        generator.LogoPrefab.AddComponent<UISprite>();
        generator.HeaderTextPrefab = Host.Prefab("HeaderText");
        // Only the header prefab gets a line height, 30; regular text keeps the label default.
        generator.HeaderTextPrefab.AddComponent<UILabel>().LineHeight = 30;
        generator.RegularTextPrefab = Host.Prefab("RegularText");
        generator.RegularTextPrefab.AddComponent<UILabel>();
    }

    private static GameObject Object(string name, string tag = "Untagged", GameObject parent = null) {
        GameObject gameObject = new GameObject(name) { tag = tag };
        // Without a parent the object stays at the scene root.
        if (parent != null) gameObject.transform.parent = parent.transform;
        return gameObject;
    }

    private static WindowTransitioner Window(string name, GameObject parent) {
        GameObject window = Object(name, "Untagged", parent);
        window.SetActive(false);
        return window.AddComponent<WindowTransitioner>();
    }

    private static PushWindowAction Push(NavigationController navigation, string window) {
        // The push action lives on the navigation object, and its window is created, inactive,
        // beneath it.
        PushWindowAction push = navigation.gameObject.AddComponent<PushWindowAction>();
        push.NavigationController = navigation;
        push.Window = Window(window, navigation.gameObject);
        return push;
    }

    /// <summary>
    /// Effects that have no class in this build (blood, sound, hit pause) print instead.
    /// </summary>
    private static ActionBase Log(GameObject owner, string text) {
        CallbackAction action = owner.AddComponent<CallbackAction>();
        action.Initialize(() => Console.WriteLine("  (" + text + ")"));
        return action;
    }

    /// <summary>
    /// ChunkThemer gets the ground's MaterialChanger, which holds the ground renderer.
    /// ChunkInitializer gets the populator and the themer, and ChunkRemover rides along.
    /// </summary>
    private static GameObject ChunkPrefab() {
        GameObject chunk = Host.Prefab("Chunk");
        GameObject ground = Object("Ground", "Untagged", chunk);
        MaterialChanger groundChanger = ground.AddComponent<MaterialChanger>();
        groundChanger.Renderers = new Renderer[] { ground.AddComponent<Renderer>() };
        ChunkInitializer initializer = chunk.AddComponent<ChunkInitializer>();
        initializer.ChunkPopulator = chunk.AddComponent<ChunkPopulator>();
        initializer.ChunkThemer = chunk.AddComponent<ChunkThemer>();
        initializer.ChunkThemer.MaterialChangers = new[] { groundChanger };
        chunk.AddComponent<ChunkRemover>();
        return chunk;
    }

    private static GameObject ElementPrefab(string name, string layer, string tag) {
        GameObject element = Host.Prefab(name);
        element.tag = tag;
        // The layer is looked up by name, so Pickup and Enemy must exist as layers.
        element.layer = LayerMask.NameToLayer(layer);
        element.AddComponent<SphereCollider>();
        // This is the component that DungeonElementFactory stamps with the element's character.
        element.AddComponent<GameObjectRepooler>();
        return element;
    }
}
