/*
 * Builds the six scenes in code whenever SceneManager asks for one by name; Register binds each
 * name to Build. Every scene gets a canvas, a camera rig, the player, the game controller with
 * three store buttons, and the shop. Menu then adds its music and link objects and stops. The game
 * scenes go on to add lanes, spawners, boundaries, power-up timers and named object pools. Fill
 * and Placeholder then give each public reference still left empty a new object under the shared
 * canvas field, so Build sets canvas before anything else.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using EZCameraShake;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The six scenes of the build, made in code: every reference a script reads is filled, with blank
/// placeholders where the art or a text would be.
/// </summary>
public static class Scenes
{
    public static readonly string[] Names = { "Menu", "Easy", "Hard", "MiniGwap1", "MiniGwap2", "MiniGwap3" };

    public static void Register()
    {
        foreach (string name in Names)
        {
            // Each lambda captures its own scene name, so the builder run later builds the scene
            // it was registered under.
            string scene = name;
            SceneManager.Register(scene, () => Build(scene));
        }
    }

    // Playfield: lanes above the screen, kill zones below and above it.
    static readonly float[] LaneX = { -2.4f, -1.2f, 0f, 1.2f, 2.4f };
    const float LaneY = 6f;

    static Transform canvas;

    static void Build(string scene)
    {
        // Every name but "Menu" is a game scene. Among them only "Hard" differs here, with a
        // MaxDifficultyLevel of 30 instead of 20.
        bool game = scene != "Menu";
        // This has to come first, because Placeholder parents every placeholder to this canvas.
        canvas = Make("Canvas").transform;

        var rig = Make("CameraRig");
        var cameraShake = rig.AddComponent<CameraShake>();
        var camera = Make("Main Camera", parent: rig.transform);
        // CameraShaker reads this local position in Awake as its rest position, so the camera is
        // placed before it wakes.
        camera.transform.localPosition = new Vector3(0, 0, -10);
        camera.AddComponent<CameraShaker>();

        var player = Make("Player", "Player", y: -3f);
        var pc = player.AddComponent<PlayerController>();
        player.AddComponent<Rigidbody2D>();
        // The main body gets a solid box of size 1. The power-up looks below get their own boxes.
        pc.MainPlayer = Box(player, 1f, false);
        player.AddComponent<SpriteRenderer>();
        pc.MapWidth = 2.5f; pc.MaxLength = 4f; pc.MinLength = 4.5f; pc.speed = 10f; pc.scorevalue = 10;
        pc.FireRate = 0.3f; pc.MiniMeSec = 3f; pc.BigMeSec = 3f; pc.GunOnSec = 3f; pc.BlockBreackerSec = 3f;
        // These arrays are filled before Fill(pc), and Fill skips fields that are not null, so
        // they keep these counts. For example, PlayerIcons keeps 9 entries rather than the 18 in
        // Sizes.
        pc.MiniMeSprites = Children(player, "MiniMeSprite", 5, 0.5f);
        pc.BigMeSprites = Children(player, "BigMeSprite", 5, 1.6f);
        pc.GunMeSprites = Children(player, "GunMeSprite", 5, 1f);
        pc.BlockBreakSprites = Children(player, "BlockBreakSprite", 5, 1f);
        pc.PlayerIcons = Children(player, "PlayerIcon", 9, 1f);
        pc.shotspawn = new[] { Make("ShotSpawn", parent: player.transform, y: 0.7f).transform };
        // Fill runs after the explicit settings so that it only fills what they left null.
        Fill(pc);

        var controller = Make("GameController", "GameController");
        var gm = controller.AddComponent<GameManager>();
        var captions = controller.AddComponent<ParseXML>();
        gm.RestartTime = 1f; gm.GameStartTime = 3f; gm.ScoreMultiplierValue = 20f; gm.BlockBreakerTime = 5f;
        gm.MaxDifficultyLevel = scene == "Hard" ? 30 : 20;
        gm.MiniMeLevel = 2; gm.GunMeLevel = 4; gm.BigMeLevel = 6; gm.BlockBreakerLevel = 8; gm.ScoreMultiplierLevel = 3;
        gm.Playerobject = player;
        captions._gameController = gm;

        // Each button's object name and handler are the same word and its target is the
        // controller, which is what Program's click command matches on.
        foreach (string handler in new[] { "Purchase40", "Purchase100", "Purchase250" })
        {
            var product = Make(handler, parent: canvas).AddComponent<IAPButton>();
            product.target = controller;
            product.onPurchaseComplete = handler;
        }

        var shop = Make("Shop").AddComponent<Shop>();
        shop._gamemanager = gm;
        shop._playerController = pc;
        shop.MiniUpPrice = new[] { 50, 100, 150, 200 };
        shop.BigUpPrice = new[] { 50, 100, 150, 200 };
        shop.GunUpPrice = new[] { 50, 100, 150, 200 };
        shop.BlockbreakUpPrice = new[] { 50, 100, 150, 200 };
        // There are 18 icon prices, two at each step from 100 to 500 after the first pair.
        shop.PLayerIconPrice = new[] { 100, 100, 150, 150, 200, 200, 250, 250, 300, 300, 350, 350, 400, 400, 450, 450, 500, 500 };
        Fill(shop);

        // The Menu scene returns early, so it fills gm and captions here; the Fill calls at the
        // end of Build are never reached for it.
        if (!game)
        {
            var music = Make("DontDestroy");
            music.AddComponent<AudioSource>();
            music.AddComponent<DontDestroy>();
            var sfxMusic = Make("Donotdestroy");
            sfxMusic.AddComponent<AudioSource>();
            sfxMusic.AddComponent<Donotdestroy>();
            Make("launchURL").AddComponent<launchURL>().URL = "https://example.com/";
            var rate = Make("LinktoRate").AddComponent<LinktoRate>();
            rate.GooglePlayURL = "https://play.google.com/store/apps/details?id=com.example.game";
            rate.AppleURL = "https://apps.apple.com/app/id0";
            Fill(gm);
            Fill(captions);
            return;
        }

        // Makes Lane1 to Lane5 at x = -2.4, -1.2, 0, 1.2 and 2.4, all at y = 6.
        Transform[] lanes = new Transform[LaneX.Length];
        for (int i = 0; i < lanes.Length; i++) lanes[i] = Make("Lane" + (i + 1), x: LaneX[i], y: LaneY).transform;

        var blockSpawner = Make("BlockSpawner");
        var bs = blockSpawner.AddComponent<BlockSpawner>();
        // All six spawn-point fields hold the same array of five lanes.
        bs.SpawnPoints = bs.SpawnPoints1 = bs.SpawnPoints2 = bs.SpawnPoints3 = bs.SpawnPoints4 = bs.SpawnPoints5 = lanes;
        bs.PoweruptimeToSpawn = 5f; bs.GwaptimeToSpawn = 3f; bs.GwapMinTime = 4f; bs.GwapMaxTime = 9f; bs.GwapMin = 4f; bs.GwapMax = 9f;
        bs.UltimateGwaptimeToSpawn = 20f; bs.ultimateGwapTimebetweenwaves = 30f; bs.UltimateGwapMin = 20f; bs.UltimateGwapMax = 40f;

        var powerUpSpawner = Make("PowerUpSpawner");
        var ps = powerUpSpawner.AddComponent<PowerUpSpawner>();
        ps.SpawnPoints = lanes; ps.timeToSpawn = 8f; ps.Timebetweenwaves = 10f;
        // The locket spawner reuses PowerUpSpawner, set up with the locket timing fields and the
        // LocketCurrency tag.
        var locketSpawner = Make("LocketSpawner", "LocketCurrency");
        var ls = locketSpawner.AddComponent<PowerUpSpawner>();
        ls.SpawnPoints = lanes; ls.timeToSpawn = 2f; ls.LocketMinTime = 2f; ls.LocketMaxTime = 4f; ls.LocketMin = 2f; ls.LocketMax = 4f;

        gm._blockSpawner = blockSpawner; gm._BlockSpawnerScript = bs;
        gm._PowerUpSpawner = powerUpSpawner; gm._PowerUpSpawnerScript = ps;
        gm._LocketSpawner = locketSpawner;

        // The line starts inactive at y = 1. Its trigger box is made 6 by 6 by Box and then
        // resized to 6 by 0.4.
        var line = Make("ScoreMultiplierLine", y: 1f, active: false);
        line.AddComponent<SpriteRenderer>();
        Box(line, 6f, true).size = new Vector2(6f, 0.4f);
        line.AddComponent<ScoreMultplierline>().scorevalue = 10;
        gm.ScoremultiplierLine = line;

        // One boundary sits below the playfield at y = -8 and one above it at y = 10, each a 20 by
        // 2 trigger.
        Boundary(-8f);
        Boundary(10f);

        var icons = Make("PowerUpIcons").AddComponent<PowerUpIcons>();
        // Each tag gets an inactive icon with a child timer carrying the same tag. The timer's
        // TimerBG and cooldown are one Image, and its powerupTimer field refers to itself.
        string[] timerTags = { "MiniMe", "BigMe", "GunOn", "BlockBreakerDestroy" };
        icons.PowerUpIcon = new GameObject[timerTags.Length];
        for (int i = 0; i < timerTags.Length; i++)
        {
            icons.PowerUpIcon[i] = Make(timerTags[i] + "Icon", parent: icons.transform, active: false);
            var bar = Make(timerTags[i] + "Timer", timerTags[i], icons.PowerUpIcon[i].transform);
            var timer = bar.AddComponent<PowerUpTimer>();
            timer.TimerBG = timer.cooldown = bar.AddComponent<Image>();
            timer.powerupTimer = timer;
            Fill(timer);
        }

        var pools = Make("Pools").transform;
        // The two arrays pair by index: BlockLevel1 has a DeathNumber of 3, and BlockLevel6 has 8.
        int[] deathNumbers = { 3, 4, 5, 5, 6, 7, 8 };
        string[] blockNames = { "BlockLevel1", "BlockLevel2", "BlockLevel3", "BlockLevel3v2", "BlockLevel4", "BlockLevel5", "BlockLevel6" };
        for (int i = 0; i < blockNames.Length; i++)
        {
            var block = Faller(blockNames[i], "Block", 1f, false, cameraShake);
            block.GetComponent<Block>().DeathNumber = deathNumbers[i];
            Pool(pools, blockNames[i], block);
        }
        Pool(pools, "Minime", PowerUp<PowerUPMiniMe>("Minime", cameraShake));
        Pool(pools, "Bigme", PowerUp<PowerUpBigMe>("Bigme", cameraShake));
        Pool(pools, "Gunme", PowerUp<PowerUpShooter>("Gunme", cameraShake));
        Pool(pools, "Blockbreaker", PowerUp<PowerUpBlockBreaker>("Blockbreaker", cameraShake));
        Pool(pools, "PowerUp", PowerUp<PowerUpBlockBreaker>("PowerUp", cameraShake));
        // This pool has two sources. ObjectPool.Pull takes them in turn when it has to grow, so
        // new copies alternate between the two.
        Pool(pools, "GunBlockBreaker", PowerUp<PowerUpShooter>("GunBlockBreaker", cameraShake), PowerUp<PowerUpBlockBreaker>("GunBlockBreaker", cameraShake));
        Pool(pools, "Lockets", Locket("Lockets", "LocketCurrency", cameraShake));
        Pool(pools, "UltimateLocket", Locket("UltimateLocket", "UltimateCurrency", cameraShake));

        // The bolt source starts inactive so that only pulled copies are live.
        var bolt = Make("Bolts", "Bolt", active: false);
        bolt.AddComponent<Rigidbody2D>();
        var bolts = bolt.AddComponent<Bolts>();
        bolts.speed = 10f; bolts.Bolttime = 2f; bolts.scorevalue = 2;
        bolts.BoltCollider = Box(bolt, 0.3f, true);
        Pool(pools, "Bolts", bolt);

        // The effects are bare inactive objects with no components added.
        foreach (string effect in new[] { "BasicExplosion", "UltimateLocketHit", "BlockHit", "BlockerBreakerExplosion", "PlayerExplosion", "RedPickUp", "YellowPickUp", "BluePickUp", "PurplePickUp" })
            Pool(pools, effect, Make(effect, active: false));

        Fill(gm);
        Fill(captions);
    }

    /// <summary>
    /// A null parent leaves the object at the root. z is always 0, and the active state is set
    /// last, after parent and position.
    /// </summary>
    static GameObject Make(string name, string tag = null, Transform parent = null, float x = 0, float y = 0, bool active = true)
    {
        var go = new GameObject(name);
        if (tag != null) go.tag = tag;
        go.transform.SetParent(parent);
        go.transform.localPosition = new Vector3(x, y, 0);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// The box is square. Callers that need a rectangle set size again afterwards.
    /// </summary>
    static Collider2D Box(GameObject go, float size, bool trigger)
    {
        var box = go.AddComponent<Collider2D>();
        box.size = new Vector2(size, size);
        box.isTrigger = trigger;
        return box;
    }

    /// <summary>Power-up looks of the player: children with their own box, off until used.</summary>
    static GameObject[] Children(GameObject parent, string name, int count, float size)
    {
        var items = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            // Names get a 1-based suffix, for example MiniMeSprite1 to MiniMeSprite5.
            items[i] = Make(name + (i + 1), parent: parent.transform, active: false);
            items[i].AddComponent<SpriteRenderer>();
            Box(items[i], size, false);
        }
        return items;
    }

    static void Boundary(float y)
    {
        var zone = Make("Boundary", y: y);
        Box(zone, 2f, true).size = new Vector2(20f, 2f);
        zone.AddComponent<Boundary>();
    }

    /// <summary>
    /// The pool object is named "&lt;name&gt; Pool" and registers under name when it wakes. The
    /// inactive sources move under it and serve as templates for Instantiate.
    /// </summary>
    static void Pool(Transform pools, string name, params GameObject[] sources)
    {
        var pool = Make(name + " Pool", parent: pools).AddComponent<ObjectPool>();
        pool.PoolName = name;
        pool.Sources = sources;
        foreach (var source in sources) source.transform.SetParent(pool.transform);
    }

    /// <summary>A source object that falls with the Block script, as blocks, power-ups and lockets do.</summary>
    static GameObject Faller(string name, string tag, float size, bool trigger, CameraShake cameraShake)
    {
        // Blocks, power-ups and lockets all start from this inactive source with a Block script, a
        // box, a sprite, and hidden children for the lives text and the explosion.
        var go = Make(name, tag, active: false);
        go.AddComponent<Rigidbody2D>();
        var block = go.AddComponent<Block>();
        block._Collider = Box(go, size, trigger);
        block.sprite = block._sprite = go.AddComponent<SpriteRenderer>();
        block.BlockLivestext = Make("BlockLivestext", parent: go.transform, active: false);
        block.blockhit = block.BlockLivestext.AddComponent<TextMesh>();
        block.BlockExplosion = Make("BlockExplosion", parent: go.transform, active: false);
        block._CameraShake = cameraShake;
        block.FallTime = 0.01f;
        block.scorevalue = 5;
        return go;
    }

    static GameObject PowerUp<T>(string name, CameraShake cameraShake) where T : MonoBehaviour, new()
    {
        var go = Faller(name, "PowerUp", 0.8f, true, cameraShake);
        var pickup = go.AddComponent<T>();
        // T is generic, so scorevalue is set by reflection. Every T passed here is expected to
        // have a public field of that name.
        typeof(T).GetField("scorevalue").SetValue(pickup, 10);
        Fill(pickup);
        return go;
    }

    static GameObject Locket(string name, string tag, CameraShake cameraShake)
    {
        var go = Faller(name, tag, 0.6f, true, cameraShake);
        go.AddComponent<AddLockets>().scorevalue = 10;
        return go;
    }

    // Array sizes where a script needs more or fewer than the default of four.
    static readonly Dictionary<string, int> Sizes = new Dictionary<string, int>
    {
        ["_SFX"] = 7, ["Player"] = 2, ["LevelCompleted"] = 1, ["LevelFailed"] = 1,
        ["MiniGwapLevelIcon"] = 3, ["MiniGwaapLevelLockedIcon"] = 2, ["PlayerIcons"] = 18,
        ["PLayerIconText"] = 18, ["IconPricestext"] = 18, ["IconMoney"] = 18, ["outlines"] = 18,
        ["shadows"] = 18, ["IconBlackBG"] = 18, ["IconColourBG"] = 18,
    };

    /// <summary>Fills every public reference a script left empty with a blank placeholder under
    /// the Canvas: texts, images, sounds and renderers are on; other objects start off.</summary>
    static void Fill(MonoBehaviour script)
    {
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            // Fields the scene setup already filled are left as they are.
            if (field.GetValue(script) != null) continue;
            Type type = field.FieldType;
            // Array fields are filled only when Placeholder can make their element type.
            if (type.IsArray && Placeholder(type.GetElementType(), "x") != null)
            {
                // The count comes from Sizes, or 4 if the field is not listed. For example,
                // IconPricestext becomes 18 Texts named IconPricestext1 to IconPricestext18.
                int count = Sizes.TryGetValue(field.Name, out int n) ? n : 4;
                Array items = Array.CreateInstance(type.GetElementType(), count);
                for (int i = 0; i < count; i++) items.SetValue(Placeholder(type.GetElementType(), field.Name + (i + 1)), i);
                if (field.Name == "IconMoney" || field.Name == "IconBlackBG")   // shown for icons not bought
                    foreach (GameObject item in items) item.SetActive(true);
                field.SetValue(script, items);
            }
            else if (!type.IsArray)
            {
                // Single fields of a type Placeholder cannot make, such as numbers, strings or
                // other scripts, stay null.
                object value = Placeholder(type, field.Name);
                if (value != null) field.SetValue(script, value);
            }
        }
    }

    static object Placeholder(Type type, string name)
    {
        // GameObject placeholders start inactive, while Transform and component placeholders are
        // active.
        if (type == typeof(GameObject)) return Make(name, parent: canvas, active: false);
        if (type == typeof(Transform)) return Make(name, parent: canvas).transform;
        if (type == typeof(Text) || type == typeof(Image) || type == typeof(AudioSource) || type == typeof(Renderer)
            || type == typeof(SpriteRenderer) || type == typeof(TextMesh) || type == typeof(Outline) || type == typeof(Shadow))
            return Make(name, parent: canvas).AddComponent(type == typeof(Renderer) ? typeof(SpriteRenderer) : type);
        return null;
    }
}
