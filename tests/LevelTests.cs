// Level framework: titles, hero moves, key and door, death, portals and rooms, level exit.
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Scenes;

public class LevelTests : Base
{
    static Collider2D col(GameObject g) => g.GetComponent<BoxCollider2D>();
    static Vector2 vel(GameObject g) => g.GetComponent<Rigidbody2D>().velocity;
    static void at(GameObject g, float x, float y = 0) => g.transform.position = new Vector3(x, y);
    static Vector3 pos(GameObject g) => g.transform.position;
    /// <summary>
    /// Saved progress, read as 1 when the key is missing.
    /// </summary>
    static int saved => PlayerPrefs.GetInt("level", 1);
    /// <summary>
    /// A full click: press, then release on the same object.
    /// </summary>
    static void click(GameObject g) { send(g, "OnMouseDown"); send(g, "OnMouseUp"); }
    /// <summary>
    /// Adds a someRefr under the level root, registers it as ws.refr and returns its go1, so tests
    /// can check that object's active state after a death.
    /// </summary>
    static GameObject refr(Level v)
    {
        var r = add<someRefr>(make("refr", v.root));
        v.ws.refr = r;
        return r.go1 = make("thing", v.root);
    }

    /// <summary>
    /// fac at 8 makes the level start show a video and reset fac to 0. With noads set, the next
    /// start shows no ad and fac stays 8. Scene 6 is level 5 and scene 65 is level 64, matching the
    /// numbers in the titles.
    /// </summary>
    [Fact]
    public void levelStartTitlesUnpausesPlaysGameMusicAndShowsInterstitialUnlessNoads()
    {
        Host.systemLanguage = SystemLanguage.Russian;
        boot();
        LocScr.fac = 8;
        Time.timeScale = 0;
        SceneManager.LoadScene(6);
        Host.step();
        var ws = worldScr.instance;
        Assert.Equal("5. Опять он там?", ws.text1.text);
        Assert.Equal("Тут нужен ниндзя", ws.text2.text);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(5, LocScr.nowLevel);
        Assert.True(musicScr.instance.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(new[] { "video" }, Host.adsShown);
        Assert.Equal(0, LocScr.fac);
        PlayerPrefs.SetInt("noads", 1);
        LocScr.fac = 8;
        SceneManager.LoadScene(65);
        Host.step();
        Assert.Equal("64. Нужно больше энергии", worldScr.instance.text1.text);
        Assert.Single(Host.adsShown);
        Assert.Equal(8, LocScr.fac);
    }

    /// <summary>
    /// Walking speed is 7 in both directions, and the Animator speed parameter follows it.
    /// Releasing stops the hero but keeps his last facing.
    /// </summary>
    [Fact]
    public void moveButtonsWalkTheHeroFacingHisWayAndStopHim()
    {
        var l = level(0);
        Host.step();
        l.ws.downLeft();
        Host.step();
        Assert.Equal(new Vector2(-7, 0), vel(l.hero));
        Assert.Equal(-1, l.hero.transform.localScale.x);
        Assert.Equal(7, l.hero.GetComponent<Animator>().GetFloat("speed"));
        l.ws.upLeft();
        Host.step();
        Assert.Equal(Vector2.zero, vel(l.hero));
        Assert.Equal(-1, l.hero.transform.localScale.x);
        l.ws.downRight();
        Host.step();
        Assert.Equal(new Vector2(7, 0), vel(l.hero));
        Assert.Equal(1, l.hero.transform.localScale.x);
        l.ws.upRight();
        Host.step();
        Assert.Equal(Vector2.zero, vel(l.hero));
    }

    /// <summary>
    /// At y = 3 the hero is airborne and the jump does nothing. At y = 0 it sets vertical velocity
    /// 14 and plays the jump sound. Once the ground is tagged noJump, the velocity still reads (0,
    /// 14), so no second jump is added.
    /// </summary>
    [Fact]
    public void jumpButtonJumpsOnlyFromTheGroundWithItsSound()
    {
        var l = level(0);
        at(l.hero, -6, 3);
        Host.step();
        l.ws.downUp();
        Assert.Equal(Vector2.zero, vel(l.hero));
        Assert.False(l.ps.aus.isPlaying);
        at(l.hero, -6);
        Host.step();
        l.ws.downUp();
        Assert.Equal(new Vector2(0, 14), vel(l.hero));
        Assert.True(l.ps.aus.isPlaying);
        GameObject.Find("ground").tag = "noJump";
        Host.step();
        l.ws.downUp();
        Assert.Equal(new Vector2(0, 14), vel(l.hero));
    }

    /// <summary>
    /// w44 is built inactive; activating it after the key is taken is expected to hide its
    /// renderer.
    /// </summary>
    [Fact]
    public void heroTakesKeyAndDoorOpensForHeroWithKeyOrKeyObject()
    {
        GameObject w = null;
        var l = level(0, v => { add<SpriteRenderer>(w = make("w44", v.root, 0, 0, false)); add<w44key>(w); });
        Host.step();
        send(l.key, "OnTriggerEnter2D", col(l.hero));
        Assert.True(l.ps.isKey() && l.ps.myKey.activeSelf && l.ws.sTake.isPlaying && !l.key.activeSelf);
        w.SetActive(true);
        Assert.False(w.GetComponent<SpriteRenderer>().enabled);
        // The hero with the key opens the door unless neverOpen is set. Opening makes the collider
        // a trigger, shows child 0, hides child 1 and uses up the key. The key object itself opens
        // the door on collision, and overlapping the door's trigger with the key opens it even
        // with neverOpen set, hiding the key.
        var d = l.door.gameObject;
        l.door.neverOpen = true;
        send(d, "OnCollisionEnter2D", new Collision2D(l.hero));
        Assert.False(l.door.isOpen);
        l.door.neverOpen = false;
        send(d, "OnCollisionEnter2D", new Collision2D(l.hero));
        Assert.True(l.door.isOpen && col(d).isTrigger && l.ws.sDoor.isPlaying);
        Assert.True(d.transform.GetChild(0).gameObject.activeSelf);
        Assert.False(d.transform.GetChild(1).gameObject.activeSelf || l.ps.isKey() || l.ps.myKey.activeSelf);
        l.door.close();
        send(d, "OnCollisionEnter2D", new Collision2D(l.key));
        Assert.True(l.door.isOpen);
        l.door.close();
        l.door.neverOpen = true;
        l.key.SetActive(true);
        send(d, "OnTriggerStay2D", col(l.key));
        Assert.True(l.door.isOpen && !l.key.activeSelf);
    }

    /// <summary>
    /// On level 19, a hero carrying the key closes an open door, makes its collider solid again and
    /// loses the key. The same overlap on level 0 leaves the door open and the key held.
    /// </summary>
    [Fact]
    public void level19HeroWithKeyClosesTheOpenDoorElsewhereItStaysOpen()
    {
        var l = level(19);
        Host.step();
        var d = l.door.gameObject;
        l.door.open();
        send(d, "OnTriggerStay2D", col(l.hero));
        Assert.True(l.door.isOpen);
        l.ps.getKey();
        send(d, "OnTriggerStay2D", col(l.hero));
        Assert.False(l.door.isOpen || l.ps.isKey() || col(d).isTrigger);
        var o = level(0);
        Host.step();
        o.door.open();
        o.ps.getKey();
        send(o.door.gameObject, "OnTriggerStay2D", col(o.hero));
        Assert.True(o.door.isOpen && o.ps.isKey());
    }

    /// <summary>
    /// The handler builds level 3 for scene 5 with a spike and a refresher object. The hero dies in
    /// room2 at x = 3 while moving at (2, 1): the corpse keeps that position and velocity under
    /// room2. The hero returns to (-6, 0) at rest, the key goes back to the origin, the door closes
    /// and room1 is active again.
    /// </summary>
    [Fact]
    public void hazardKillsHeroLeavingCorpseInItsRoomAndResetsTheLevelAndRestartReloads()
    {
        Level l = null;
        GameObject haz = null, g = null;
        Host.sceneLoaded = i => l = level(i - 2, v => { add<shapeScr>(haz = make("spike", v.root)); g = refr(v); });
        SceneManager.LoadScene(5);
        Host.step();
        send(l.key, "OnTriggerEnter2D", col(l.hero));
        at(l.key, 9, 9);
        l.door.open();
        l.ws.switchRoom(Vector2.zero);
        at(l.hero, 3);
        l.hero.GetComponent<Rigidbody2D>().velocity = new Vector2(2, 1);
        send(haz, "OnTriggerEnter2D", col(l.hero));
        Assert.True(l.corpse.activeSelf && l.ws.sDie.isPlaying);
        Assert.Same(l.room2.transform, l.corpse.transform.parent);
        Assert.Equal(new Vector3(3, 0), pos(l.corpse));
        Assert.Equal(new Vector2(2, 1), vel(l.corpse));
        Assert.Equal(new Vector3(-6, 0), pos(l.hero));
        Assert.Equal(Vector2.zero, vel(l.hero));
        Assert.False(l.ps.isKey() || l.door.isOpen || g.activeSelf || l.room2.activeSelf);
        Assert.True(l.key.activeSelf && l.room1.activeSelf);
        Assert.Equal(Vector3.zero, pos(l.key));
        // Restart reloads scene 5; the old ws then compares equal to null, and the handler builds
        // a new level 3.
        var old = l.ws;
        old.clkRestart();
        Assert.True(old == null);
        Assert.Equal(5, Host.scene);
        Assert.Equal(3, l.ws.level);
    }

    /// <summary>
    /// The first death leaves a corpse at x = 1. A hit 10 frames later is ignored, so the corpse
    /// and the hero stay where they are. A hit 3 frames after that counts, which moves the corpse
    /// to 2 and resets the hero to -6.
    /// </summary>
    [Fact]
    public void secondDeathWithinPointTwoSecondsIsIgnoredThenCountsAgain()
    {
        GameObject a = null, b = null;
        var l = level(0, v => { add<shapeScr>(a = make("saw", v.root)); add<shapeColScr>(b = make("spike", v.root)); });
        Host.step();
        at(l.hero, 1);
        send(a, "OnTriggerEnter2D", col(l.hero));
        at(l.hero, 2);
        Host.steps(10);
        send(b, "OnCollisionEnter2D", new Collision2D(l.hero));
        Assert.Equal(new Vector3(1, 0), pos(l.corpse));
        Assert.Equal(new Vector3(2, 0), pos(l.hero));
        Host.steps(3);
        send(b, "OnCollisionEnter2D", new Collision2D(l.hero));
        Assert.Equal(new Vector3(2, 0), pos(l.corpse));
        Assert.Equal(new Vector3(-6, 0), pos(l.hero));
    }

    /// <summary>
    /// With keyApear false, a death on level 63 leaves the door open and the refresher object
    /// active, and the key taken before death does not return.
    /// </summary>
    [Fact]
    public void level63DeathKeepsDoorSkipsRefresherAndKeyStaysGoneWithoutKeyApear()
    {
        GameObject g = null;
        var l = level(63, v => { v.ws.keyApear = false; g = refr(v); });
        Host.step();
        send(l.key, "OnTriggerEnter2D", col(l.hero));
        l.door.open();
        l.ws.die();
        Assert.True(l.corpse.activeSelf && l.door.isOpen && g.activeSelf);
        Assert.False(l.key.activeSelf || l.ps.isKey());
    }

    /// <summary>
    /// Dragging door12 with the pointer at the screen corner puts secPortal at its (6, 3) limit
    /// with the prompt hidden. With the pointer at the origin it sits at (-6, 0) with the prompt
    /// shown. The hero at x = 5 shows the exit and at -6 hides it. A press that leaves the object
    /// before release does nothing, while a full click moves the hero to newPos, at rest, in room2.
    /// </summary>
    [Fact]
    public void portalShowsPromptWhileTouchingReleaseSwitchesRoomsAndDoor12FollowsPointer()
    {
        GameObject d = null;
        door12 q = null;
        var l = level(0, v =>
        {
            add<doitScr>(d = make("doit", v.room1)).newPos = new Vector2(-3, 2);
            var p = make("door12", v.root, 0, 5);
            box<BoxCollider2D>(p);
            q = add<door12>(p);
            q.doit = make("doit12", v.root, 0, 0, false);
            q.secPortal = make("sec", v.root).transform;
            q.minX = -6; q.maxX = 6; q.maxY = 3;
        });
        Host.step();
        Host.pointer = new Vector3(1920, 1080);
        send(q.gameObject, "OnMouseDrag");
        Host.step();
        Assert.Equal(new Vector3(6, 3), q.secPortal.position);
        Assert.False(q.doit.activeSelf);
        Host.pointer = Vector3.zero;
        send(q.gameObject, "OnMouseDrag");
        Host.step();
        Assert.Equal(new Vector3(-6, 0), q.secPortal.position);
        Assert.True(q.doit.activeSelf);
        at(l.hero, 5);
        Host.step();
        Assert.True(l.exit.activeSelf);
        at(l.hero, -6);
        Host.step();
        Assert.False(l.exit.activeSelf);
        send(d, "OnMouseDown");
        send(d, "OnMouseExit");
        send(d, "OnMouseUp");
        Assert.True(l.room1.activeSelf);
        click(d);
        Assert.True(l.room2.activeSelf && !l.room1.activeSelf && l.ws.sPortal.isPlaying);
        Assert.Equal(new Vector3(-3, 2), pos(l.hero));
        Assert.Equal(Vector2.zero, vel(l.hero));
    }

    /// <summary>
    /// On level 57, a click without the key only keeps room2 active and loads nothing, so the scene
    /// stays 0. After getKey the same click loads scene 60 and saves 59. On level 73 the click
    /// opens the door while room1 stays active.
    /// </summary>
    [Fact]
    public void doitOnLevel57FinishesOnlyWithKeyAndOnLevel73OpensTheDoor()
    {
        GameObject d = null;
        System.Action<Level> w = v => add<doitScr>(d = make("doit", v.root));
        var l = level(57, w);
        Host.step();
        click(d);
        Assert.True(l.room2.activeSelf);
        Assert.Equal(0, Host.scene);
        l.ws.getKey();
        click(d);
        Assert.Equal(60, Host.scene);
        Assert.Equal(59, saved);
        l = level(73, w);
        click(d);
        Assert.True(l.door.isOpen && l.ws.sDoor.isPlaying && l.room1.activeSelf);
    }

    /// <summary>
    /// Level 4 is built directly, so the scene stays 0 until the exit is fully clicked. A press
    /// that leaves the exit before release does not finish the level. A full click loads scene 7,
    /// saves 6, adds 1 to fac and clears ww27 and w35. Skip then does the same from level 5: it
    /// saves 7, loads scene 8, raises fac to 2 and resets timeScale to 1.
    /// </summary>
    [Fact]
    public void exitReleaseSavesProgressAndLoadsNextLevelAndSkipDoesTheSame()
    {
        install();
        var l = level(4);
        LocScr.ww27 = LocScr.w35 = 1;
        Host.step();
        at(l.hero, 5);
        Host.step();
        send(l.exit, "OnMouseDown");
        send(l.exit, "OnMouseExit");
        send(l.exit, "OnMouseUp");
        Assert.Equal(0, Host.scene);
        click(l.exit);
        Assert.Equal(7, Host.scene);
        Assert.Equal(6, saved);
        Assert.Equal(1, LocScr.fac);
        Assert.Equal(0, LocScr.ww27 + LocScr.w35);
        Time.timeScale = 0;
        worldScr.instance.clkSkip();
        Assert.Equal(8, Host.scene);
        Assert.Equal(7, saved);
        Assert.Equal(2, LocScr.fac);
        Assert.Equal(1, Time.timeScale);
    }

    /// <summary>
    /// Skipping level 27 would save 29, so the saved 30 is kept. Skipping level 29 raises it to 31,
    /// so progress only grows.
    /// </summary>
    [Fact]
    public void savedProgressNeverGoesDown()
    {
        PlayerPrefs.SetInt("level", 30);
        level(27).ws.clkSkip();
        Assert.Equal(30, saved);
        level(29).ws.clkSkip();
        Assert.Equal(31, saved);
    }
}
