// Level mechanics, first part, each in a level scene, driven from its start.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;
using static Scenes;
using static StandIn.Host;
using static Xunit.Assert;

/// <summary>
/// Each test builds one level with lv, wires its script's fields in the callback, then steps time
/// or sends events and checks what the script changed.
/// </summary>
public class MechanicsTests : Base
{
    GameObject go(float x = 0, float y = 0) => make("o", L.root, x, y);
    Collider2D H => L.hero.GetComponent<Collider2D>();
    void hero(float x, float y = 0) => L.hero.transform.position = new Vector3(x, y);
    /// <summary>
    /// Sets the refresher that runs on death, kills the hero and steps 0.25 so the reset can apply.
    /// </summary>
    void die(refresher r) { L.ws.refr = r; L.ws.die(); step(.25f); }
    /// <summary>
    /// A pointer event at raw screen pixels.
    /// </summary>
    static PointerEventData P(float x, float y) => new PointerEventData { position = new Vector2(x, y) };

    /// <summary>
    /// Loads level 0 with a joystick whose 200 by 200 background is at (300, 200) and has a handle
    /// child, then steps once before returning.
    /// </summary>
    J stick<J>() where J : Joystick
    {
        var j = lv<J>(0, j => {
            var b = j.background = (RectTransform)ui("b", j.gameObject).transform;
            b.sizeDelta = new Vector2(200, 200); b.position = new Vector3(300, 200);
            j.handle = (RectTransform)ui("h", b.gameObject).transform;
        });
        step();
        return j;
    }

    [Fact]
    public void cameraFitsWidthAndFollowsTargetWithinTen()
    {
        // A 2:1 screen.
        screenWidth = 1000; screenHeight = 500;
        // The camera starts inactive so its size can be checked before and after it starts
        // running.
        var c = lv<w37cam>(0, c => { c.gameObject.SetActive(false); c.target = L.hero.transform; c.needWidth = 8; });
        var m = Camera.main;
        Equal(8, m.orthographicSize, 4);
        // Activating it turns the needed width of 8 into size 4 on this screen.
        c.gameObject.SetActive(true); Equal(4, m.orthographicSize, 4);
        foreach (var x in new[] { -6, -20, 30 })
        {
            hero(x, 2); step();
            // Camera x follows the hero clamped to [-10, 10], with y followed and z at -10; for
            // example, hero x = 30 puts the camera at x = 10.
            Equal(new Vector3(Math.Clamp(x, -10, 10), 2, -10), c.transform.position);
        }
    }

    [Fact]
    public void partsLoopWithinBounds()
    {
        var t = new Transform[5];
        lv<w14shape>(14, s => {
            // t[4] is the shape, after the two clouds and two animators.
            s.speed = -.5f; s.minY = -1; s.maxY = 1; t[4] = s.transform;
            for (int i = 0; i < 2; i++)
            {
                // The two clouds move at 2 and -2; the animators at 0.5 and -0.5, the second
                // reversed; all within -1 to 1.
                var c = add<CloudsScr>(go()); c.speed = 2 - 4 * i; c.grani = new Vector2(-1, 1); t[i] = c.transform;
                var a = add<moveAnim>(go()); a.speed = .5f - i; a.min = -1; a.max = 1; a.reverse = i > 0; t[i + 2] = a.transform;
            }
        });
        // Sums x and y for each part so one number covers a part moving on either axis.
        float[] at() => t.Select(p => p.localPosition.x + p.localPosition.y).ToArray();
        // After 0.75 s the first cloud reads -1 instead of 1.5, consistent with wrapping to the
        // other bound; a quarter second later it reads -0.5.
        steps(3, .25f); Equal(new[] { -1, 1, 1, -1, -1.5f }, at());
        step(.25f); Equal(new[] { -.5f, .5f, .5f, -.5f, 1 }, at());
    }

    [Fact]
    public void swingDoorTurnsWithHeroThenSettles()
    {
        var d = lv<DoorHlopScr>(2, d => { make("leaf", d.gameObject); d.aus = sound(d.gameObject, "s"); });
        var f = d.transform.GetChild(0);
        // Entering plays the sound but does not turn the leaf yet.
        send(d.gameObject, "OnTriggerEnter2D", H); step();
        True(d.aus.isPlaying); Equal(0, f.eulerAngles.y);
        // With the hero just left of the door, the leaf turns to 20 degrees.
        hero(-.1f); step(); Equal(20, f.eulerAngles.y, 3);
        // After the hero leaves, the leaf swings past closed to 344 degrees (-16).
        send(d.gameObject, "OnTriggerExit2D", H); steps(6); Equal(344, f.eulerAngles.y, 3);
        // Seven more steps settle it at 0.
        steps(7); Equal(0, f.eulerAngles.y, 3);
    }

    [Fact]
    public void fixedJoystickHandleFollowsPressWithinReach()
    {
        var j = stick<FixedJoystick>();
        void at(float h) { Equal(new Vector2(h, 0), j.handle.anchoredPosition); Equal(new Vector2(h / 100, 0), field<Vector2>(j, "inputVector")); }
        // A press 50 pixels right of centre moves the handle 50 and sets input 0.5; at 300 pixels
        // the handle stops at 100, half the background width, giving input 1.
        j.OnPointerDown(P(350, 200)); at(50);
        j.OnPointerDown(P(600, 200)); at(100);
        // Release recentres the handle.
        j.OnPointerUp(P(600, 200)); at(0);
    }

    [Fact]
    public void floatingJoystickShowsWherePressedAndHidesOnRelease()
    {
        var j = stick<FloatingJoystick>();
        var b = j.background.gameObject;
        False(b.activeSelf);
        // The background appears at the press point.
        j.OnPointerDown(P(500, 400)); True(b.activeSelf); Equal(new Vector3(500, 400), b.transform.position);
        // Dragging 50 pixels up moves the handle 50 up.
        j.OnDrag(P(500, 450)); Equal(new Vector2(0, 50), j.handle.anchoredPosition);
        j.OnPointerUp(P(500, 450)); False(b.activeSelf); Equal(Vector2.zero, field<Vector2>(j, "inputVector"));
        // A new press starts with the handle centred.
        j.OnPointerDown(P(0, 0)); Equal(Vector2.zero, j.handle.anchoredPosition);
    }

    [Fact]
    public void ballFacesTargetAndHoverFreesKeyUntilReset()
    {
        GameObject ice = null, cov = null; Transform t = null;
        var r = lv<refresh5>(4, r => {
            // The key holds a ball script that faces the object at (3, 0).
            add<boll1Scr>(r.go2 = L.key).tr2 = t = go(3).transform;
            var i = add<iceworld5scl>(r.go3 = ice = go());
            i.aus = sound(ice, "s"); i.go = r.go = cov = go(); i.go2 = L.key;
        });
        float z() => L.key.transform.eulerAngles.z;
        // Facing a target straight to the right gives z = 270.
        step(); Equal(270, z(), 3);
        send(ice, "OnMouseOver"); t.position = new Vector3(0, 3); step();
        // After hovering over the ice, the ice and its cover hide and the key stays at 270 even
        // though the target has moved above.
        False(ice.activeSelf || cov.activeSelf); Equal(270, z(), 3);
        send(L.key, "OnCollisionEnter2D", new Collision2D(L.hero)); True(L.ps.isKey());
        // Reset shows the ice and cover again and sets z to 0.
        die(r); True(ice.activeSelf && cov.activeSelf); Equal(0, z(), 3);
        // After reset, touching the key no longer gives it to the hero.
        send(L.key, "OnCollisionEnter2D", new Collision2D(L.hero)); False(L.ps.isKey());
    }

    [Fact]
    public void followerKeepsOffsetFromTarget()
    {
        var f = lv<followFor>(0, f => { f.transform.position = new Vector3(0, 0, 3); f.target = L.hero.transform; f.vec = new Vector2(1, 2); });
        // Position is the target plus vec with z kept; the values fit a hero at (-6, 0): (-6 + 1,
        // 0 + 2, 3).
        Equal(new Vector3(-5, 2, 3), f.transform.position);
        // With the hero at (4, 1) this gives (5, 3, 3).
        hero(4, 1); step(); Equal(new Vector3(5, 3, 3), f.transform.position);
    }

    [Fact]
    public void lasersBlinkByFramesAndByTime()
    {
        laserScr b = null;
        var a = lv<laser2>(24, a => {
            (b = add<laserScr>(go())).enable = false;
            foreach (var g in new[] { a.gameObject, b.gameObject }) { add<SpriteRenderer>(g); add<BoxCollider2D>(g); }
        });
        // Renderer then collider enabled flags for a, then for b.
        string s() => string.Concat(new Component[] { a, b }.Select(x => $"{x.GetComponent<SpriteRenderer>().enabled}{x.GetComponent<BoxCollider2D>().enabled}"));
        // After 29 steps of 0.01 s, a is on and b is off.
        steps(29, .01f); Equal("TrueTrueFalseFalse", s());
        // One 0.25 s step flips both.
        step(.25f); Equal("FalseFalseTrueTrue", s());
        // Thirty steps of 0.02 s flip them back.
        steps(30, .02f); Equal("TrueTrueFalseFalse", s());
    }

    [Fact]
    public void wallLaserMovesOnceDoorOpensSoundsInRangeAndResets()
    {
        var m = lv<moveLasetw24>(24, m => { m.tr = go(-20).transform; m.speed = 4; m.dor = L.door; m.aus = sound(L.root, "s"); });
        // With the door shut, the laser stays at x = -20.
        step(); Equal(-20, m.tr.position.x);
        // The sound starts only on the step after the one where the door opened.
        L.door.open(); step(); False(m.aus.isPlaying);
        step(); True(m.aus.isPlaying);
        // Reset stops the sound, closes the door and returns the laser to x = -20.
        die(m); False(m.aus.isPlaying || L.door.isOpen); Equal(-20, m.tr.position.x);
        L.door.open(); steps(9); True(m.aus.isPlaying);
        // The tenth step after opening ends the sound with the laser at x = 20, 40 units from the
        // start.
        step(); False(m.aus.isPlaying); Equal(20, m.tr.position.x);
    }

    [Fact]
    public void lastLevelBlocksHeroPlaysOutAndLoadsEnd()
    {
        var w = lv<lastWorld>(79, w => {
            w.anim = add<Animator>(go()); w.rbg = add<Rigidbody2D>(w.anim.gameObject);
            w.anim2 = L.hero.GetComponent<Animator>(); w.rbb = L.hero.GetComponent<Rigidbody2D>();
            w.sr = add<SpriteRenderer>(go()); w.g1 = w.g2 = w.g3 = go();
        });
        // A quarter second in, the hero inside the trigger is blocked and g1 hides.
        step(.25f); send(w.gameObject, "OnTriggerStay2D", H); True(L.ps.isBlock); False(w.g1.activeSelf);
        steps(2, .25f); Equal("girlStop", w.anim.state);
        // Nine quarter seconds after the block, the girl runs and the hero's animator speed is 7.
        steps(7, .25f); Equal("girlRun", w.anim.state); Equal(7, w.anim2.GetFloat("speed"));
        // Summing the two velocities gives (6, 0); the sprite alpha is 0.007.
        Equal(new Vector2(6, 0), w.rbb.velocity + w.rbg.velocity); Equal(.007f, w.sr.color.a);
        // After eleven more quarter seconds, scene 82 is active.
        steps(11, .25f); Equal(82, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void draggedObjectFollowsHeldPointer()
    {
        var m = lv<moveStuff>(11).gameObject;
        // Pixel (1080, 600) is (120, 90) from (960, 510), which at 60 pixels per unit puts the
        // object at (2, 1.5).
        mouse(new Vector2(1080, 600), true); send(m, "OnMouseDrag"); Equal(new Vector3(2, 1.5f), m.transform.position);
        // A drag with the button up does not move it.
        mouse(Vector2.zero, false); send(m, "OnMouseDrag"); Equal(new Vector3(2, 1.5f), m.transform.position);
    }

    [Fact]
    public void contactSoundOnlyForPlayerWithSoundOn()
    {
        var p = lv<playOnColScr>(8, p => p.aus = sound(L.root, "s"));
        // Contact with the key plays nothing.
        send(p.gameObject, "OnCollisionEnter2D", new Collision2D(L.key));
        // With sound off, contact with the hero stays silent.
        LocScr.sound = 0; send(p.gameObject, "OnCollisionEnter2D", new Collision2D(L.hero)); False(p.aus.isPlaying);
        LocScr.sound = 1; send(p.gameObject, "OnCollisionEnter2D", new Collision2D(L.hero)); True(p.aus.isPlaying);
    }

    [Fact]
    public void refreshersPutDoorsBackHideAndReopen()
    {
        someRefr s0 = null, s1 = null; w20scr w = null;
        var r = lv<refr12>(12, r => {
            r.door1 = go(1).transform; r.door2 = go(2).transform;
            (s0 = add<someRefr>(go())).go1 = go();
            (s1 = add<someRefr>(go())).id = 1;
            (w = add<w20scr>(go())).dor = L.door;
        });
        // w20scr opens the door on the first step.
        step(); True(L.door.isOpen);
        // Its reset leaves the door open.
        die(w); True(L.door.isOpen);
        r.door1.position = r.door2.position = Vector3.zero;
        // r puts door1 at x = 1 and door2 at x = 2 (sum 3) and closes the door.
        die(r); Equal(3, r.door1.position.x + r.door2.position.x); False(L.door.isOpen);
        // s0 hides its go1 object on reset.
        die(s0); False(s0.go1.activeSelf);
        die(s1); False(L.door.isOpen);
        // Reset of the id 1 refresher opens the door only when LocScr.ww27 is 2.
        LocScr.ww27 = 2; die(s1); True(L.door.isOpen);
    }

    [Fact]
    public void windowClickedThreeTimesShowsPromptOnContactUntilReset()
    {
        var r = lv<refr7>(6, r => {
            var g = r.gameObject; g.transform.position = new Vector3(3, 0); box<BoxCollider2D>(g); r.window = add<SpriteRenderer>(g);
            r.s1 = sprite("1"); r.s2 = sprite("2"); r.s3 = sprite("3"); r.s4 = sprite("4");
            r.aus = sound(g, "s"); r.doit = make("d", g, 0, 0, false); r.player = L.hero.GetComponent<BoxCollider2D>();
        });
        var w = r.gameObject;
        // Two clicks advance the window to s3.
        send(w, "OnMouseDown"); send(w, "OnMouseDown"); Same(r.s3, r.window.sprite);
        // Standing on the window does not show the prompt before the third click.
        hero(3); step(); False(r.doit.activeSelf);
        // The third click shows s4, the prompt and the sound.
        send(w, "OnMouseDown"); step(); Same(r.s4, r.window.sprite); True(r.doit.activeSelf && r.aus.isPlaying);
        // Further clicks neither replay the sound nor change the sprite.
        r.aus.Stop(); send(w, "OnMouseDown"); False(r.aus.isPlaying); Same(r.s4, r.window.sprite);
        // The prompt hides once the hero moves off.
        hero(0); step(); False(r.doit.activeSelf);
        // Reset returns the sprite to s1 and hides the prompt.
        hero(3); step(); die(r); Same(r.s1, r.window.sprite); False(r.doit.activeSelf);
        // After reset, standing on the window does not show the prompt.
        hero(3); step(); False(r.doit.activeSelf);
    }

    [Fact]
    public void touchedBlocksFallUntilReset()
    {
        var b = new w48block[3];
        // Three blocks at x = 2, 3 and 4, all at y = 2.
        var r = lv<reft48>(48, r => { for (int i = 0; i < 3; i++) b[i] = add<w48block>(go(i + 2, 2)); r.gos = b; });
        // A hero collision, a hero trigger and a key trigger, one per block.
        send(b[0].gameObject, "OnCollisionEnter2D", new Collision2D(L.hero));
        send(b[1].gameObject, "OnTriggerEnter2D", H);
        send(b[2].gameObject, "OnTriggerEnter2D", L.key.GetComponent<Collider2D>());
        // Five steps later the two blocks the hero touched have dropped to 1.8; the one the key
        // touched stays at 2.
        steps(5); Equal(new[] { 1.8, 1.8, 2 }, b.Select(x => Math.Round(x.transform.position.y, 2)));
        // Reset returns both to y = 2.
        die(r); steps(2); Equal(new[] { 2.0, 2, 2 }, b.Select(x => Math.Round(x.transform.position.y, 2)));
    }

    [Fact]
    public void thirdEntryMocksLaterOnesOpenDoor()
    {
        // Each LoadScene(17) rebuilds the level with w15scr.
        sceneLoaded = i => lv<w15scr>(15);
        var t = "";
        // Five entries record the level text and the door state.
        for (int i = 0; i < 5; i++) { SceneManager.LoadScene(17); t += L.ws.text1.text + L.door.isOpen + "|"; }
        string a = "16. Try it 3 timesFalse|", c = LocScr.getText(141) + "True|";
        // The first two entries show the try text with the door shut, the third shows text 140
        // still shut, and the fourth and fifth show text 141 with the door open.
        Equal(a + a + LocScr.getText(140) + "False|" + c + c, t);
    }

    [Fact]
    public void tiltSetsVelocityReversedForRevert()
    {
        var r = new Rigidbody2D[4];
        lv<w16scr>(16, s => {
            // r[0] is the w16scr's own body; the others get w38, a reversed w38 and w77.
            for (int i = 0; i < 4; i++) r[i] = add<Rigidbody2D>(i > 0 ? go() : s.gameObject);
            add<w38scr>(r[1].gameObject); add<w38scr>(r[2].gameObject).isRevert = true; add<w77scr>(r[3].gameObject);
        });
        // Tilt (0.5, -0.25) gives 20 times x and y for w16 and w38: (10, -5); reversed negates it;
        // w77 gives 3 times: (1.5, -0.75).
        tilt = new Vector3(.5f, -.25f, 1); step();
        Equal(new[] { new Vector2(10, -5), new Vector2(10, -5), new Vector2(-10, 5), new Vector2(1.5f, -.75f) }, r.Select(x => x.velocity));
    }

    [Fact]
    public void hardLandingBreaksChestAndDropsKey()
    {
        // The chest sits at (3, 1) and the key starts hidden.
        var c = lv<w18chess>(18, c => { c.transform.position = new Vector3(3, 1); L.key.SetActive(false); c.key = L.key; c.aus = sound(L.root, "s"); });
        var rb = L.hero.GetComponent<Rigidbody2D>();
        // Landing at -16.5 does not break the chest.
        rb.velocity = new Vector2(0, -16.5f); send(c.gameObject, "OnTriggerEnter2D", H); False(L.key.activeSelf);
        // Landing at -17 does.
        rb.velocity = new Vector2(0, -17); send(c.gameObject, "OnTriggerEnter2D", H);
        True(L.key.activeSelf && c.aus.isPlaying); False(c.gameObject.activeSelf);
        // The key appears where the chest was, and the hero bounces up at 3.
        Equal(new Vector3(3, 1), L.key.transform.position); Equal(new Vector2(0, 3), rb.velocity);
    }

    [Fact]
    public void tapsInAreaMakeAtMostFifteenBlocksUntilReset()
    {
        var w = lv<w23scr>(22, w => {
            // The area spans -1 to 1 on both axes.
            w.transform.parent = L.room2.transform; w.block = new GameObject();
            w.text = add<TextMesh>(go()); w.mix = w.miy = -1; w.max = w.may = 1;
        });
        // Entering room2 shows 15 blocks left.
        L.ws.switchRoom(Vector2.zero); Equal("15", w.text.text);
        // The first tap is at pixel 1200, 4 units right of centre and outside the area; the other
        // 16 are at the centre.
        for (int i = 0; i < 17; i++) { mouse(new Vector2(i > 0 ? 960 : 1200, 510), true); step(); mouse(false); step(); }
        // Only 15 blocks are made, and the counter stops at 0.
        Equal("0", w.text.text); Equal(15, w.transform.childCount);
        // Reset removes the blocks and shows 15 again.
        die(w); Equal(0, w.transform.childCount); Equal("15", w.text.text);
    }

    [Fact]
    public void languageChangeOpensDoorAndSwapsParts()
    {
        // Boots the scenes, and the current sceneLoaded is kept so menu loads still go through it.
        boot();
        var m = sceneLoaded; var g = new GameObject[4];
        sceneLoaded = i => { if (i < 2) m(i); else lv<w27>(26, w => { w.go1 = g[0] = go(); w.go2 = g[1] = go(); w.go3 = g[2] = go(); w.go4 = g[3] = go(); }); };
        string s() => string.Concat(g.Select(x => x.activeSelf ? 1 : 0)) + L.door.isOpen;
        // The first entry has go3 and go4 active with the door shut.
        SceneManager.LoadScene(28); Equal("0011False", s());
        // Changing language in the menu swaps the parts and opens the door on the next entry.
        L.ws.clkMenu(); GameObject.Find("_Scriptor").GetComponent<menuScr>().clkLang();
        SceneManager.LoadScene(28); Equal("1100True", s());
    }

    [Fact]
    public void corpseOnPictureEnablesPortalAndFadesUntilReset()
    {
        portalScr p = null;
        var w = lv<w28scr>(27, w => {
            // The corpse needs a collider for the trigger, and the portal starts disabled.
            box<BoxCollider2D>(L.corpse); add<SpriteRenderer>(w.gameObject);
            (w.ps = p = L.door.transform.GetChild(2).GetComponent<portalScr>()).enabled = false;
            // One particle system fills all four slots.
            w.dt = L.exit; w.speed = .25f; w.pas1 = w.pas2 = w.pas3 = w.pas4 = add<ParticleSystem>(go());
        });
        // Sprite alpha plus particle start alpha, so 2 means both are fully opaque.
        float a() => w.GetComponent<SpriteRenderer>().color.a + w.pas1.startColor.a;
        // After a death, the corpse lying on the picture enables the portal.
        L.ws.die(); send(w.gameObject, "OnTriggerStay2D", L.corpse.GetComponent<Collider2D>()); True(p.enabled);
        // Five quarter seconds fade both to 0.
        steps(5, .25f); Equal(0, a());
        // The hero at x = 6 shows the exit.
        hero(6); step(); True(L.exit.activeSelf);
        // Reset disables the portal, hides the exit and restores both alphas.
        die(w); False(p.enabled || L.exit.activeSelf); Equal(2, a());
    }

    [Fact]
    public void fallSpeedClampedAndHeroWrapsToTop()
    {
        lv<w29scr>(28, w => { w.player = L.hero; w.maxSpeed = -10; w.minY = 8; });
        var rb = L.hero.GetComponent<Rigidbody2D>();
        rb.velocity = new Vector2(0, -20); hero(1, -8); step();
        // A fall at 20 is limited to 10, and at y = -8 the hero stays in place.
        Equal(-10, rb.velocity.y); Equal(new Vector3(1, -8), L.hero.transform.position);
        rb.velocity = new Vector2(0, -5); hero(1, -9); step();
        // A fall at 5 is kept, and at y = -9 the hero moves to y = 8 with x kept.
        Equal(-5, rb.velocity.y); Equal(new Vector3(1, 8), L.hero.transform.position);
    }
}
