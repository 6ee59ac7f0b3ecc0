// Level mechanics, second part, each driven in the level scene that holds its script.
using System;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Scenes;
using static StandIn.Host;
using static UnityEngine.RigidbodyConstraints2D;
using static UnityEngine.TouchPhase;
using static Xunit.Assert;

/// <summary>
/// Each test passes lv a level number and a callback that fills the script's fields with objects
/// built here, then drives steps, input and events and asserts on the resulting state.
/// </summary>
public class Mechanics2Tests : Base
{
    /// <summary>
    /// S forwards to steps with a default count of one, so S() is a single step and S(30) is
    /// thirty.
    /// </summary>
    static void S(int n = 1) => steps(n);
    /// <summary>
    /// Grid units to screen pixels, centred on (960, 510) at 60 pixels per unit; for example P(-4,
    /// 0) gives (720, 510).
    /// </summary>
    static Vector2 P(float x, float y) => new Vector2(960 + 60 * x, 510 + 60 * y);
    GameObject off(string n) => make(n, L.root, 0, 0, false);
    /// <summary>
    /// Returns the assigned position, so it can be used as an expression; y defaults to 0.
    /// </summary>
    Vector3 hero(float x, float y = 0) => L.hero.transform.position = V(x, y);
    Vector3 hp => L.hero.transform.position;
    static Vector3 V(float x, float y) => new Vector3(x, y);
    /// <summary>
    /// activeSelf reads the object's own flag, not whether its parents are active.
    /// </summary>
    static bool A(GameObject g) => g.activeSelf;

    [Fact]
    public void w30AsksTapsOpenDoorTillKeyAgreed()
    {
        var s = lv<w30scr>(29, s => { s.left = off("L"); s.key = off("K"); s.btn = button("c", L.root); s.yesBtn = button("y", L.root); s.nc = sprite("n"); s.yc = sprite("y"); s.ds = L.door; add<keyW30>(s.gameObject).scr = s; });
        // After one step, dLeft shows the left object while the hero still faces right.
        var g = s.gameObject; S(); s.dLeft(); True(A(s.left) && L.ps.getm_FacingRight());
        // Once clkYesLeft has been agreed, dLeft hides the left object and turns the hero to face
        // left.
        s.clkYesLeft(); s.dLeft(); False(A(s.left) || L.ps.getm_FacingRight());
        // The first click leaves the door shut; the second opens it.
        send(g, "OnMouseDown"); False(L.door.isOpen);
        send(g, "OnMouseDown"); True(L.door.isOpen);
        // Death resets the agreement, so dLeft and a click show the left object again.
        L.ws.die(); s.dLeft(); send(g, "OnMouseDown"); True(A(s.left));
        // The hero entering the trigger reveals the key and disables the yes button until the
        // check is clicked.
        send(g, "OnTriggerEnter2D", L.hero.GetComponent<Collider2D>()); True(A(s.key) && !s.yesBtn.interactable);
        s.clkCheck(); True(s.yesBtn.interactable); Same(s.yc, s.btn.image.sprite);
        // With the key agreed, a click no longer opens the door: the level key is gone, the hero
        // holds it and the door is marked neverOpen.
        s.clkYesKey(); send(g, "OnMouseDown"); False(L.door.isOpen || A(L.key)); True(L.ps.isKey() && L.door.neverOpen);
        // Death after 13 steps clears neverOpen, disables yes again and restores the nc sprite.
        S(13); L.ws.die(); False(L.door.neverOpen || s.yesBtn.interactable); Same(s.nc, s.btn.image.sprite);
    }

    [Fact]
    public void w31Spins()
    {
        var s = lv<w31scr>(30, s => add<Rigidbody2D>(s.gameObject));
        // The Rigidbody2D added in setup has angular velocity 12 after a single step.
        S(); Equal(12, s.GetComponent<Rigidbody2D>().angularVelocity);
    }

    [Fact]
    public void w32PushesHeroFromFinger()
    {
        lv<w32scr>(31, s => { s.player = L.hero; s.maxDist = 5; });
        // The finger is 4 units left of centre and the hero is pushed at (-3, 0); the next two
        // points give (0, 2) and then zero, the last being the farthest from centre.
        var rb = L.hero.GetComponent<Rigidbody2D>(); mouse(P(-4, 0), true); S(); Equal(new Vector2(-3, 0), rb.velocity);
        mouse(P(-6, -3), true); S(); Equal(new Vector2(0, 2), rb.velocity);
        mouse(P(-6, -9), true); S(); Equal(Vector2.zero, rb.velocity);
    }

    [Fact]
    public void w33FifthLiftBreaksKeyFree()
    {
        // sprs and sprs2 share one array of the a and b sprites; the key gets zero gravity so it
        // stays where the script puts it.
        var s = lv<w33scr>(32, s => { s.sprs = s.sprs2 = sprites("a").Concat(sprites("b")).ToArray(); s.vis = new[] { 0f, 1, 2, 3 }; add<SpriteRenderer>(s.gameObject); s.sr2 = add<SpriteRenderer>(L.room2); s.player = L.hero.transform; s.key = L.key.transform; s.aus = sound(L.root, "a"); add<Rigidbody2D>(L.key).gravityScale = 0; });
        var c = L.key.GetComponent<BoxCollider2D>(); var rb = L.key.GetComponent<Rigidbody2D>();
        // Each lift puts the hero at x = 1 for 30 steps, expecting the key raised to y = 3, then
        // moves the hero back to x = -6 for 30 steps.
        void lift(int n) { for (; n > 0; n--) { hero(1); S(30); Equal(3, s.key.position.y); hero(-6); S(30); } }
        // The two lifts before death do not count towards the total: four more lifts leave the key
        // collider a trigger and the key back at y = 0.
        lift(2); L.ws.die(); lift(4); True(c.isTrigger); Equal(0, s.key.position.y);
        // The fifth lift after death makes the collider solid, gives the key gravity 1 and shows
        // sprs2[3] on room2.
        lift(1); False(c.isTrigger); Equal(1, rb.gravityScale); Same(s.sprs2[3], s.sr2.sprite);
        // Death restores the trigger and the zero gravity.
        L.ws.die(); True(c.isTrigger); Equal(0, rb.gravityScale);
    }

    [Fact]
    public void w34HoldOnIceBringsKey()
    {
        var s = lv<w34scr>(33, s => { s.key = L.key; L.key.SetActive(false); });
        // Pressing, holding for 60 steps and releasing does not bring the key, even 90 steps
        // later.
        var g = s.gameObject; S(); send(g, "OnMouseDown"); S(60); send(g, "OnMouseUp"); S(90); False(A(L.key));
        // Hovering for 125 steps shows the key and hides the script's own object.
        send(g, "OnMouseEnter"); S(125); True(A(L.key) && !A(g));
        L.ws.die(); True(A(g) && !A(L.key));
    }

    [Fact]
    public void w35MenuWorldGivesKeyBreaksWindow()
    {
        Menu m = null; w35scr s = null;
        // Scene indices below 2 build the menu and any other index builds level 34, so each
        // LoadScene call rebuilds the matching objects.
        sceneLoaded = i => { if (i < 2) m = menu(); else s = lv<w35scr>(34, w => { w.wind = add<SpriteRenderer>(w.gameObject); w.spr = sprite("b"); w.player = L.hero.transform; }); };
        // Entering the level scene sets LocScr.w35 to 1.
        SceneManager.LoadScene(36); Equal(1, LocScr.w35);
        L.ws.clkMenu();
        // Last is used because more than one root may carry this name.
        var g = roots.Last(r => r.name == "menu world");
        make("menuheroBg", m.root); add<w37Meniu>(g);
        var p = make("Player", g);
        add<PlayerScr>(p).myKey = make("k", p, 0, 0, false);
        var k = add<w37key>(make("key", g)).gameObject; var d = add<w37doit>(make("doit", g)).gameObject;
        // GameObject.Find only finds active objects, so activating the menu world leaves no active
        // menuheroBg.
        g.SetActive(true); Null(GameObject.Find("menuheroBg"));
        // The menu player touching the menu key takes it, and the key hides.
        send(k, "OnTriggerEnter2D", box<BoxCollider2D>(p)); True(p.GetComponent<PlayerScr>().isKey() && !A(k));
        // A press followed by leaving and releasing does not count as a click, so the scene stays
        // at 1 until the later press is released on the object.
        foreach (var e in new[] { "OnMouseDown", "OnMouseExit", "OnMouseUp", "OnMouseDown" }) send(d, e);
        // The completed click loads scene 36 and advances LocScr.w35 to 2.
        Equal(1, Host.scene); send(d, "OnMouseUp"); Equal(36, Host.scene); Equal(2, LocScr.w35);
        // Back in the level, the hero holds the key at (1.6, -2.4) and the window shows the broken
        // sprite.
        True(L.ps.isKey()); Equal(V(1.6f, -2.4f), hp); Same(s.spr, s.wind.sprite);
    }

    [Fact]
    public void w36ThreeRightPassesFinishElseReset()
    {
        w36scr f = null;
        // The three checkers expect passes from above, below and above, in that order.
        sceneLoaded = i => f = lv<w36scr>(35, s => { s.tex = add<TextMesh>(s.gameObject); s.tr = L.hero.transform; GameObject c(bool t) { var k = add<w36checker>(make("c", L.room1)); k.isTop = t; k.player = s.tr; return k.gameObject; } s.go1 = c(true); s.go2 = c(false); s.go3 = c(true); });
        SceneManager.LoadScene(37);
        // Puts the hero at height y and reports it inside the given trigger.
        void at(GameObject g, float y) { hero(0, y); send(g, "OnTriggerStay2D", L.hero.GetComponent<Collider2D>()); }
        // w36checker.isc is static, so one count is shared by all three checkers; a correct pass
        // adds 1 and hides that checker.
        S(); at(f.go1, 1); Equal(1, w36checker.isc); False(A(f.go1));
        // Death zeroes the shared count and shows the checker again.
        L.ws.die(); Equal(0, w36checker.isc); True(A(f.go1));
        // go1 is passed from below although it expects above, so the final trigger at the script
        // reports a failure.
        at(f.go1, -1); at(f.go2, -1); at(f.go3, 1); L.key.SetActive(false); at(f.gameObject, 0);
        // The failure shows text 166, brings the key back, leaves go3 active and returns the hero
        // to x = -6.
        Equal(LocScr.getText(166), f.tex.text); True(A(L.key) && A(f.go3)); Equal(-6, hp.x);
        S(); at(f.go1, 1); L.ws.clkRestart();
        // Three correct passes after the restart load scene 38.
        S(); at(f.go1, 1); at(f.go2, -1); at(f.go3, 1); at(f.gameObject, 0); Equal(38, Host.scene);
    }

    [Fact]
    public void w39UpsideDownFlipsRoomOnce()
    {
        var s = lv<w39scr>(38, s => s.pos = L.hero.transform); hero(-6, 2);
        // Two steps tilted upside down flip the room's y scale and move the hero from y = 2 to y =
        // -2.
        tilt = V(0, -1); S(2); Equal(-1, s.transform.localScale.y); Equal(-2, hp.y);
        // Tilting back flips both again, and the asserted values show the flip is not repeated
        // while upright.
        tilt = V(0, 1); S(); Equal(1, s.transform.localScale.y); Equal(2, hp.y);
    }

    [Fact]
    public void w41FadesOutDeathRestores()
    {
        var s = lv<w41scr>(40, s => { add<SpriteRenderer>(s.gameObject); s.speed = .3f; });
        // The asserted values fit a drop of 0.3 per step from 1: 0.7, 0.4 and then 0.1.
        var r = s.GetComponent<SpriteRenderer>(); S(3); Equal(.1f, r.color.a, 3);
        // The next step gives 0 rather than -0.2.
        S(); Equal(0, r.color.a);
        // Death restores full alpha, and one step later it reads 0.7 again.
        L.ws.die(); S(); Equal(.7f, r.color.a, 3);
    }

    [Fact]
    public void w43PinchRevealsDetailThenButtons()
    {
        // The camera is set to show only a width of 0.2.
        var s = lv<w43scr>(42, s => { L.root.transform.GetChild(0).GetComponent<CameraScr>().needWidth = .2f; s.l = make("l", L.root); s.r = make("r", L.root); s.u = make("u", L.root); s.atoms = new[] { add<SpriteRenderer>(s.gameObject) }; s.dnk = add<SpriteRenderer>(s.l); s.klet = add<SpriteRenderer>(s.r); });
        // Two touches d units apart on the horizontal line through the centre.
        void t(float d) { touches = new[] { new Touch { position = P(0, 0) }, new Touch { position = P(d, 0) } }; S(); }
        // Spreading the fingers from 1 to about 10.8 units zooms in to size 0.05625 without
        // showing the u object.
        for (int i = 0; i < 60; i++) t(1 + i / 6f);
        Equal(.05625f, Camera.main.orthographicSize, 5); False(A(s.u));
        // Pinching in from 15 units, shrinking 3% per step, zooms out to size 9, shows l, r and u,
        // and fades the sprites to near zero alpha.
        for (int i = 0; i < 400; i++) t(15 * MathF.Pow(.97f, i));
        Equal(9, Camera.main.orthographicSize, 3); True(A(s.l) && A(s.r) && A(s.u));
        All(new[] { s.atoms[0], s.dnk, s.klet }, r => InRange(r.color.a, 0, .05f));
    }

    [Fact]
    public void w45ShakesFreeBlocksThenDoorBlocker()
    {
        // Six frozen blocks sit in a row at y = 3, x from 0 to 5.
        var s = lv<w45scr>(44, s => { s.dor = make("d", L.root); s.gos = new GameObject[6]; for (int i = 0; i < 6; i++) add<Rigidbody2D>(s.gos[i] = make("b", L.room1, i, 3)).constraints = FreezeAll; });
        RigidbodyConstraints2D rb(int i) => s.gos[i].GetComponent<Rigidbody2D>().constraints;
        // Each shake flips the tilt between up and down for one step.
        void shake(int n) { for (; n > 0; n--) { tilt = V(0, tilt.y < 0 ? 1 : -1); S(); } }
        // Two shakes unfreeze only the first block.
        shake(2); Equal(None, rb(0)); Equal(FreezeAll, rb(1));
        s.gos[0].transform.position = Vector3.zero;
        // Death refreezes the block and puts it back at (0, 3).
        L.ws.die(); Equal(FreezeAll, rb(0)); Equal(V(0, 3), s.gos[0].transform.position);
        // Eleven more shakes show the door blocker.
        shake(11); True(A(s.dor));
        // The next shake frees the last block and hides the blocker.
        shake(1); Equal(None, rb(5)); False(A(s.dor));
        L.ws.die(); True(A(s.dor));
    }

    [Fact]
    public void w46KeySeenThenBackWins()
    {
        var s = lv<w46scr>(45, s => { s.go = make("pages", L.root); s.go2 = off("k"); s.go3 = off("b"); s.tm = add<TextMesh>(s.gameObject); });
        // One swipe: press at centre, step, drag dx units, step, release, then 60 steps to settle.
        var x = s.go.transform; void sw(float dx, int n = 1) { for (; n > 0; n--) { mouse(P(0, 0), true); S(); mouse(P(dx, 0), true); S(); mouse(false); S(60); } }
        // Three left swipes show the key page with the strip at x = -96.
        S(); sw(-6, 3); True(A(s.go2)); Equal(-96, x.position.x);
        // A fourth left swipe puts the strip at x = 32 and hides the key page.
        sw(-6); Equal(32, x.position.x); False(A(s.go2));
        // Four more left and one right show go3 with the strip at x = -64.
        sw(-6, 4); sw(6); True(A(s.go3)); Equal(-64, x.position.x);
        // Two more left swipes load scene 48.
        sw(-6, 2); Equal(48, Host.scene);
    }

    [Fact]
    public void w47RockRollsKillsStops()
    {
        // The rock starts at x = 8.
        var s = lv<w47scr>(46, s => { add<Rigidbody2D>(s.gameObject); s.overlap = off("ov"); s.aus = sound(L.root, "r"); s.transform.position = V(8, 0); });
        var rb = s.GetComponent<Rigidbody2D>(); var t = s.transform;
        void hit(GameObject o) => send(s.gameObject, "OnCollisionEnter2D", new Collision2D(o));
        // Once the hero has the key, the rock rolls left at 10 with the overlap shown and its
        // sound playing.
        S(2); L.ws.getKey(); S(); Equal(new Vector2(-10, 0), rb.velocity); True(A(s.overlap) && s.aus.isPlaying);
        // Hitting the corpse clears it away.
        L.corpse.SetActive(true); hit(L.corpse); False(A(L.corpse));
        // Hitting the hero kills it, takes the key, hides the overlap and returns the rock to x =
        // 8.
        t.position = Vector3.zero; hit(L.hero); True(A(L.corpse)); False(L.ps.isKey() || A(s.overlap)); Equal(8, t.position.x);
        S(13); L.ws.getKey(); S(2); t.position = V(11, -4); S();
        // The rock is frozen at (10.4, -4.06) after starting from (11, -4).
        Equal(V(10.4f, -4.06f), t.position); Equal(FreezeAll, rb.constraints);
        // Once frozen, touching the hero neither moves the hero nor the rock.
        hero(3); hit(L.hero); S(); Equal(3, hp.x); Equal(Vector2.zero, rb.velocity);
    }

    [Fact]
    public void w69StrokesMakeLinesPacerTurns()
    {
        GameObject p = null; lv<w69linedrowscr>(68, s => { s.notPaint = 256; box<BoxCollider2D>(make("wall", L.root, 5, 0)).gameObject.layer = 8; add<Rigidbody2D>(s.lineBody = make("lb", L.root)).constraints = FreezeAll; s.boll = make("boll", L.root); add<LineRenderer>(s.line = make("line", L.root)); p = make("p", L.room1); add<Rigidbody2D>(p); add<Animator>(p); add<w69scr>(p); var ps = add<PlayerScr>(p); ps.speed = 3; ps.m_GroundCheck = p.transform; });
        // Sends one touch at grid x with the given phase, then steps once.
        void t(float x, TouchPhase f) { touches = new[] { new Touch { position = P(x, 0), phase = f } }; S(); }
        // The first touch starts the pacer walking left at its speed of 3.
        var v = p.GetComponent<Rigidbody2D>(); t(0, Began); Equal(-3, v.velocity.x);
        t(1, Moved); t(1, Ended); t(2, Began); t(3, Moved); t(5, Moved); t(5, Began);
        var b = roots.Where(g => g.name == "lb").ToList();
        // Two strokes made two line bodies, both unfrozen, and the first has 3 circle colliders.
        Equal(2, b.Count); All(b, g => Equal(None, g.GetComponent<Rigidbody2D>().constraints)); Equal(3, b[0].GetComponents<CircleCollider2D>().Length);
        // With its velocity zeroed, the pacer walks right at 3 on the next step.
        v.velocity = Vector2.zero; S(); Equal(3, v.velocity.x);
    }

    [Fact]
    public void w70SequenceOpensDoor()
    {
        // Neither partial run of clicks opens the door.
        var s = lv<w70scr>(69); s.clkR(); s.clkR(); s.clkU(); s.clkL(); s.clkU(); s.clkL(); s.clkL(); False(L.door.isOpen);
        s.clkR(); s.clkR(); s.clkR(); s.clkU(); s.clkU(); s.clkL(); False(L.door.isOpen);
        // The last left click completes the sequence and opens it.
        s.clkL(); True(L.door.isOpen);
    }

    [Fact]
    public void w71TogglesObjectAtKeyboardTop()
    {
        Scenes.boot(); var s = lv<w71scr>(70, s => make("c", s.gameObject, 0, 0, false));
        // The first click shows the child at (0, -11/6).
        var c = s.transform.GetChild(0).gameObject; s.clk(); True(A(c)); Equal(new Vector2(0, -11 / 6f), (Vector2)c.transform.position);
        s.clk(); False(A(c));
    }

    [Fact]
    public void w73SixQuickTapsOpenDoor()
    {
        // One tap is a press held for a step, then 5 steps released.
        lv<w73scr>(72); void tap(int n) { for (; n > 0; n--) { mouse(true); S(); mouse(false); S(5); } }
        // A 60-step pause between two runs of five taps keeps the door shut.
        tap(5); S(60); tap(5); False(L.door.isOpen);
        // The sixth tap in a run opens the door and plays its sound.
        tap(1); True(L.door.isOpen && L.ws.sDoor.isPlaying);
    }

    [Fact]
    public void w79SliderDrivesBodyInBounds()
    {
        var s = lv<w79slidescr>(78, s => { add<Rigidbody2D>(s.gameObject); s.minMaxY = new Vector2(-2, 4); });
        var g = s.gameObject;
        // Presses at the centre, then drags y units.
        void drag(float y) { pointer = P(0, 0); send(g, "OnMouseDown"); pointer = P(0, y); send(g, "OnMouseDrag"); }
        // Places the body at y, steps once and checks the vertical velocity.
        void at(float y, float v) { s.transform.position = V(0, y); S(); Equal(v, s.GetComponent<Rigidbody2D>().velocity.y); }
        // With a target 20 units up, the body moves at 13 from y = 0, stops at 4.7 and moves down
        // at 13 from 5.
        drag(20); at(0, 13); at(4.7f, 0); at(5, -13);
        // After release, the velocity at y = 5 is zero.
        send(g, "OnMouseUp"); at(5, 0);
        // Dragging to 30 units down leaves the body still at y = -2.7.
        drag(-30); at(-2.7f, 0);
    }

    [Fact]
    public void wolf11WakesOnNoiseOrContactKills()
    {
        var w = lv<wolf11>(10, w => { w.rb = L.hero.GetComponent<Rigidbody2D>(); w.aus = sound(L.root, "a"); w.aus2 = sound(L.root, "b"); w.sprite = sprite("s"); add<SpriteRenderer>(w.gameObject); });
        // With sound off, walking right for 30 steps does not wake the wolf.
        LocScr.sound = 0; L.ws.downRight(); S(30); False(w.aus.isPlaying);
        // Turning sound on wakes it within one step.
        LocScr.sound = 1; S(); True(w.aus.isPlaying);
        S(45); True(w.aus2.isPlaying); False(A(L.corpse));
        // The corpse appears 75 steps after waking, once the second sound has played.
        S(30); True(A(L.corpse));
        // Contact kills the hero, which is back at x = -6 after 30 steps.
        hero(2); send(w.gameObject, "OnCollisionEnter2D", new Collision2D(L.hero)); S(30); Equal(-6, hp.x);
    }

    [Fact]
    public void w13DonateVisitOpensDoor()
    {
        Menu m = null;
        // Scene indices below 2 build the menu and any other index builds level 12.
        sceneLoaded = i => { if (i < 2) m = menu(); else lv<wolrd13>(12, w => w.dor = L.door); };
        // Entering sets LocScr.w13 to 1.
        SceneManager.LoadScene(14); Equal(1, LocScr.w13);
        L.ws.clkMenu(); m.ms.clkDonate(); Equal(2, LocScr.w13);
        // The donate visit advances w13 to 2, and returning to the level finds the door open.
        m.ms.clkStart(); Equal(14, Host.scene); True(L.door.isOpen);
        // Restart closes the door and puts w13 back to 1.
        L.ws.clkRestart(); False(L.door.isOpen); Equal(1, LocScr.w13);
    }

    [Fact]
    public void world3SetsAndResetsGravity()
    {
        // One step sets global gravity to the level's value.
        lv<world3>(2, w => w.grav = -5); S(); Equal(new Vector2(0, -5), Physics2D.gravity);
        // Leaving for the menu restores gravity to (0, -20).
        L.ws.clkMenu(); Equal(new Vector2(0, -20), Physics2D.gravity);
    }

    [Fact]
    public void world8TopHeroMovesJumpsAims()
    {
        // The top-view hero carries its own hidden key offset 0.5 to the right; levels above 50
        // set is51.
        world8 top(int n) => lv<world8>(n, w => { w.is51 = n > 50; var h = w.hero2 = make("h", L.room1); add<Rigidbody2D>(h); add<SpriteRenderer>(h); box<CircleCollider2D>(h); var t = add<heroTop>(h); t.key = w.key = make("k", h, .5f, 0, false); t.key2 = L.key; t.sh1 = t.sh2 = box<BoxCollider2D>(make("sh", L.room1, 5, 0)); });
        var w = top(7); var h = w.hero2; var rb = h.GetComponent<Rigidbody2D>();
        // Moving left gives velocity -7 and mirrors the key to the hero's left.
        S(); w.goLeft(); Equal(new Vector2(-7, 0), rb.velocity); Equal(-.5f, w.key.transform.localPosition.x);
        w.goStop(); Equal(Vector2.zero, rb.velocity);
        // Touching the level key shows the hero's own key, gives it to the player and hides the
        // level key.
        send(h, "OnTriggerEnter2D", L.key.GetComponent<Collider2D>()); True(A(w.key) && L.ps.isKey() && !A(L.key));
        // The hero is renamed "noh" during the jump and back to "hero" 70 steps later, with no
        // death.
        w.goJump(); Equal("noh", h.name); S(70); Equal("hero", h.name); False(A(L.corpse));
        // Jumping with the hero at x = 5, where the sh collider sits, kills it.
        h.transform.position = V(5, 0); w.goJump(); S(70); True(A(L.corpse));
        var a = top(51); var v = a.hero2.GetComponent<Rigidbody2D>();
        // In the is51 variant, turning left for 10 steps leaves the hero rotated about 20 degrees.
        S(); a.goLeft(); S(10); a.goStop(); S(); Equal(20, a.hero2.transform.eulerAngles.z, 2);
        // The jump follows the hero's rotation rather than its walking direction.
        a.goJump(); Equal(9.4f, v.velocity.x, 1); Equal(3.4f, v.velocity.y, 1);
        // stopJump zeroes the velocity.
        a.stopJump(); Equal(Vector2.zero, v.velocity);
    }
}
