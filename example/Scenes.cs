/*
 * The host's part of the scenes, which are not written: builds the objects that the boot scene,
 * the menu and a level would hold, wires them as the scenes do, and activates them, so that the
 * engine stand-in wakes them in order. install() builds each scene as it loads.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Handles to one built level's parts, kept so the host can steer and inspect it after it wakes:
/// Program reads ws, ps, hero, key, door and exit.
/// </summary>
public class Level
{
    /// <summary>
    /// room2, corpse, exit, pause, ask and help are built inactive; skip and helpText sit under
    /// help, so they only show with it.
    /// </summary>
    public GameObject root, hero, room1, room2, corpse, key, exit, pause, ask, help, skip;
    public worldScr ws;
    public PlayerScr ps;
    public doorScr door;
    public Text helpText;
}

/// <summary>
/// Handles to the built menu; options, level, donate and sureAsk start hidden, and only menu shows
/// at start.
/// </summary>
public class Menu
{
    public GameObject root, menu, options, level, donate, sureAsk, slide;
    public menuScr ms;
    public buttonAnim start;
    public LocButton2 lang;
    public SoundButton sound, music;
}

public static class Scenes
{
    /// <summary>A new scene root, inactive until its objects are built and wired.</summary>
    public static GameObject scene(string name)
    {
        // Inactive so that no script added beneath it wakes before boot, menu or level has wired
        // its fields and activates the root as its last step.
        var g = new GameObject(name);
        g.SetActive(false);
        return g;
    }

    /// <summary>
    /// The position is local to parent, and a null parent leaves the object a root; the door made
    /// at (6, 0) under room1, which sits at the origin, ends up at world x 6.
    /// </summary>
    public static GameObject make(string name, GameObject parent, float x = 0, float y = 0, bool active = true)
    {
        var g = new GameObject(name);
        if (parent != null) g.transform.parent = parent.transform;
        g.transform.localPosition = new Vector3(x, y, 0);
        g.SetActive(active);
        return g;
    }

    public static T add<T>(GameObject g) where T : Component => g.AddComponent<T>();

    /// <summary>
    /// Each sound gets its own child object named name, so one parent can hold several AudioSources
    /// that are told apart by object.
    /// </summary>
    public static AudioSource sound(GameObject parent, string name) => add<AudioSource>(make(name, parent));

    public static Sprite sprite(string name) => new Sprite { name = name };

    /// <summary>
    /// Two frames per button, for example "startEng" gives "startEng 0" and "startEng 1".
    /// </summary>
    public static Sprite[] sprites(string name) => new[] { sprite(name + " 0"), sprite(name + " 1") };

    /// <summary>
    /// w is the width of a box and the diameter of a circle (w 1 gives radius 0.5); any other
    /// Collider2D type only gets isTrigger.
    /// </summary>
    public static T box<T>(GameObject g, float w = 1, float h = 1, bool trigger = false) where T : Collider2D
    {
        var c = add<T>(g);
        c.isTrigger = trigger;
        if (c is BoxCollider2D b) b.size = new Vector2(w, h);
        if (c is CircleCollider2D r) r.radius = w / 2;
        return c;
    }

    /// <summary>A UI object: its transform is a RectTransform.</summary>
    public static GameObject ui(string name, GameObject parent, bool active = true)
    {
        var g = make(name, parent, 0, 0, active);
        add<RectTransform>(g);
        return g;
    }

    /// <summary>
    /// Every button carries an Image, whose sprite soundButton later sets.
    /// </summary>
    public static Button button(string name, GameObject parent, bool active = true)
    {
        var g = ui(name, parent, active);
        add<Image>(g);
        return add<Button>(g);
    }

    public static Text text(string name, GameObject parent, string value = "")
    {
        var t = add<Text>(ui(name, parent));
        t.text = value;
        return t;
    }

    /// <summary>The boot scene: the starter, and the persistent music player, keyboard, ads and
    /// device bridge that the other scenes expect.</summary>
    public static starterScr boot()
    {
        var starter = scene("boot");
        var st = add<starterScr>(make("starter", starter));

        var music = scene("music");
        add<AudioSource>(music);
        add<musicScr>(music);

        var keyboard = scene("keyboard");
        // The keyboard's root is its own scene and stays kept across loads, so its 44 labels are
        // made once here.
        var kb = add<KeyboardScene>(keyboard);
        kb.panel = ui("keys", keyboard);
        kb.top = ui("top", kb.panel);
        kb.top.transform.position = new Vector3(960, 400, 0);
        // 44 labels, one for each character of KeyboardScene's layout strings; changeLang indexes
        // the layout by label position, so more labels than characters would throw there.
        kb.keys = new Text[44];
        for (int i = 0; i < kb.keys.Length; i++) kb.keys[i] = text("key " + i, kb.panel);

        var ads = scene("ads");
        // gameId must be set here, before activation, since MyAdsScr.Awake passes it to
        // Advertisement.Initialize.
        add<MyAdsScr>(ads).gameId = "1234567";
        add<AndBri>(ads);

        // None of the four roots wakes until every one is built; then they wake in this order.
        foreach (var g in new[] { starter, music, keyboard, ads }) g.SetActive(true);
        return st;
    }

    public static Menu menu()
    {
        var m = new Menu();
        m.root = scene("menu");
        // Tagged MainCamera, the tag by which Camera.main finds a camera.
        add<Camera>(make("Main Camera", m.root, 0, 0)).gameObject.tag = "MainCamera";
        // Program reaches menuScr by finding this object's name, "_Scriptor".
        var s = make("_Scriptor", m.root);
        var ms = m.ms = add<menuScr>(s);
        ms.music = sound(s, "music");
        ms.sclick = sound(s, "click");
        ms.openDoorSound = sound(s, "door");
        sound(m.root, "buttonUI (1)");
        ms.startRus = sprites("startRus");
        ms.startEng = sprites("startEng");
        ms.contRus = sprites("contRus");
        ms.contEng = sprites("contEng");
        ms.optRus = sprites("optRus");
        ms.optEng = sprites("optEng");
        ms.levRus = sprites("levRus");
        ms.levEng = sprites("levEng");

        // The chained assignments make menuScr and Menu hold the same object.
        ms.menu = m.menu = ui("menu", m.root);
        // The buttons start on their English frames; the Russian arrays are only handed to
        // menuScr.
        ms.bastart = m.start = anim(button("start", m.menu).gameObject, ms.startEng);
        ms.balevel = anim(button("level", m.menu).gameObject, ms.levEng);
        ms.baopt = anim(button("options", m.menu).gameObject, ms.optEng);

        ms.options = m.options = ui("options", m.root, false);
        ms.lbLang = m.lang = locButton(m.options, "lang");
        ms.lbRateMe = locButton(m.options, "rateMe");
        // isSound tells the two SoundButtons apart: true for sound, false for music.
        m.sound = soundButton(m.options, "sound", true);
        m.music = soundButton(m.options, "music", false);
        ms.sureAsk = m.sureAsk = ui("sureAsk", m.options, false);

        ms.level = m.level = ui("levels", m.root, false);
        var slide = add<levelSlide>(m.slide = ui("grid", m.level));
        slide.bleft = button("left", m.level).gameObject;
        slide.bright = button("right", m.level).gameObject;
        slide.image = ui("background", m.level);
        // 1 to 16 inclusive gives 16 buttons, "level 1" to "level 16", each labelled with its
        // number and placed under the grid.
        for (int i = 1; i <= 16; i++)
        {
            var b = button("level " + i, m.slide);
            text("label", b.gameObject, i.ToString());
            add<levelButtonScr>(b.gameObject);
        }

        ms.donate = m.donate = ui("donate", m.root, false);
        add<lvl13TextSCr>(text("pass13", m.donate).gameObject);
        // w35 is a root of its own, outside m.root, so activating the menu leaves it inactive.
        ms.w35 = scene("menu world");

        // Activated last, so menuScr and the other scripts wake with every field already set.
        m.root.SetActive(true);
        return m;
    }

    static buttonAnim anim(GameObject g, Sprite[] frames)
    {
        var a = add<buttonAnim>(g);
        a.sprites = frames;
        return a;
    }

    static LocButton2 locButton(GameObject parent, string name)
    {
        // Sprites are named after the button, for example "langRus" and "langEng".
        var b = add<LocButton2>(button(name, parent).gameObject);
        b.rus = sprite(name + "Rus");
        b.eng = sprite(name + "Eng");
        return b;
    }

    static SoundButton soundButton(GameObject parent, string name, bool isSound)
    {
        var b = add<SoundButton>(button(name, parent).gameObject);
        b.isSound = isSound;
        b.On = sprite(name + "On");
        b.Off = sprite(name + "Off");
        // The image starts on the On sprite whatever the saved setting.
        b.GetComponent<Image>().sprite = b.On;
        return b;
    }

    /// <summary>A level: its camera, worldScr with titles, sounds and dialogs, the hero on the
    /// ground of room 1 at x -6, the key at 0, the door at 6 with the exit prompt, room 2 hidden
    /// and the corpse. wire adds the level's own objects before the scene wakes.</summary>
    public static Level level(int n, System.Action<Level> wire = null)
    {
        var l = new Level();
        l.root = scene("level " + n);
        var cam = make("Main Camera", l.root, 0, 0);
        cam.tag = "MainCamera";
        add<Camera>(cam);
        add<CameraScr>(cam);

        var w = make("world", l.root);
        var ws = l.ws = add<worldScr>(w);
        // ws.level is n, while the scene's build index is n + 2.
        ws.level = n;
        ws.text1 = add<TextMesh>(make("title", w));
        ws.text2 = add<TextMesh>(make("subtitle", w));
        ws.sClick = sound(w, "click");
        ws.sDie = sound(w, "die");
        ws.sTake = sound(w, "take");
        ws.sPortal = sound(w, "portal");
        ws.sDoor = sound(w, "door");
        ws.sJump = sound(w, "jump");
        ws.pause = l.pause = ui("pause", w, false);
        ws.ask = l.ask = ui("ask", w, false);
        ws.help = l.help = ui("help", w, false);
        ws.skipButton = l.skip = button("skip", l.help).gameObject;
        ws.helpText = l.helpText = text("helpText", l.help);

        // The hero is a direct child of the level root at (-6, 0) and is tagged Player.
        l.hero = make("hero", l.root, -6, 0);
        l.hero.tag = "Player";
        add<Rigidbody2D>(l.hero);
        box<BoxCollider2D>(l.hero);
        add<Animator>(l.hero);
        var ps = ws.ps = l.ps = add<PlayerScr>(l.hero);
        // With speed 7 and the host's 1/60 s frames, walkTo moves the hero about 0.117 units a
        // frame.
        ps.speed = 7;
        ps.jumpPower = 700;
        // 0.55 below the centre of the 1-unit hero box; PlayerScr's circle of radius 0.2 there
        // spans y -0.75 to -0.35, which reaches ground whose top is at -0.5.
        ps.m_GroundCheck = make("groundCheck", l.hero, 0, -0.55f).transform;
        ps.myKey = make("myKey", l.hero, 0, 0.8f, false);
        ps.aus = sound(l.hero, "jump");

        ws.room1 = l.room1 = make("room1", l.root);
        ws.room2 = l.room2 = make("room2", l.root, 0, 0, false);
        // A 40 by 1 box at y -1 has its top at -0.5, level with the bottom of the hero standing at
        // y 0.
        box<BoxCollider2D>(make("ground", l.room1, 0, -1), 40, 1);
        box<BoxCollider2D>(make("ground", l.room2, 0, -1), 40, 1);
        ws.corpse = l.corpse = make("corpse", l.room1, 0, 0, false);
        add<Rigidbody2D>(l.corpse);

        ws.key = l.key = make("key", l.room1, 0, 0);
        // The key is a 0.5 square trigger, so Program delivers OnTriggerEnter2D to it rather than
        // a collision.
        box<BoxCollider2D>(l.key, 0.5f, 0.5f, true);
        add<keyScr>(l.key).ws = ws;

        // The door shows "closed" and hides "open", and its 1 by 2 box is solid, so Program sends
        // it OnCollisionEnter2D.
        var d = make("door", l.room1, 6, 0);
        make("open", d, 0, 0, false);
        make("closed", d);
        box<BoxCollider2D>(d, 1, 2);
        ws.door = l.door = add<doorScr>(d);
        l.door.ps = ps;
        // The exit prompt sits at (6, 1.5), above the door, hidden until shown.
        l.exit = make("exit", l.room1, 6, 1.5f, false);
        add<doitexit>(l.exit);
        var portal = add<portalScr>(make("portal", d));
        box<BoxCollider2D>(portal.gameObject, 1, 2, true);
        // The portal trigger under the door is handed the exit prompt as doit.
        portal.doit = l.exit;

        // wire runs before activation, so the objects it adds wake together with the level.
        wire?.Invoke(l);
        l.root.SetActive(true);
        return l;
    }

    /// <summary>Builds each scene as it loads: 1 is the menu and scene n + 2 is level n.</summary>
    public static void install()
    {
        // The built scenes are discarded here; Program sets its own sceneLoaded so that it keeps
        // the Level. Build index 0 builds nothing, and index 2 builds level 0.
        Host.sceneLoaded = i =>
        {
            if (i == 1) menu();
            else if (i >= 2) level(i - 2);
        };
    }
}
