// Level framework: pause, menu and back key, hints and ads, the on-screen keyboard, the volume bridge, the level-9 guest.
using System;
using StandIn;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

public class FrameworkTests : Base
{
    /// <summary>
    /// Builds level n without going through the menu. sceneLoaded is cleared so that loading scene
    /// n + 2 calls no handler; the level is then built directly with the optional wiring, and one
    /// frame runs before it is returned.
    /// </summary>
    static Level lv(int n, Action<Level> w = null)
    {
        boot();
        Host.sceneLoaded = null;
        SceneManager.LoadScene(n + 2);
        Scenes.install();
        var l = Scenes.level(n, w);
        Host.step();
        return l;
    }

    /// <summary>
    /// Index of the on-screen key whose label equals c, or -1 when no key has that label.
    /// </summary>
    static int ix(char c) => Array.FindIndex(KeyboardScene.instance.keys, t => t.text == c.ToString());

    /// <summary>
    /// Each character is pressed and released in turn with no frame between them, so typing depends
    /// only on keyDown and keyUp.
    /// </summary>
    static void type(string s)
    {
        foreach (var c in s)
        {
            KeyboardScene.instance.keyDown(ix(c));
            KeyboardScene.instance.keyUp(ix(c));
        }
    }

    static float vx(Component c) => c.GetComponent<Rigidbody2D>().velocity.x;

    static void back()
    {
        Host.key(KeyCode.Escape, true);
        Host.step();
        Host.key(KeyCode.Escape, false);
        Host.step();
    }

    /// <summary>
    /// The level key is hidden at build time so a test can check that typing brings it back; a w19
    /// is attached in room1.
    /// </summary>
    static Level keyLevel(int n) => lv(n, l => { l.key.SetActive(false); Scenes.add<w19>(Scenes.make("w19", l.room1)); });

    /// <summary>
    /// Both pause and the back key are expected to hide the keyboard. Time.timeScale is forced to 0
    /// before Escape to show that leaving for the menu restores it to 1.
    /// </summary>
    [Fact]
    public void pauseShowsPanelAndBackKeyLoadsMenuUnpaused()
    {
        var l = lv(5);
        KeyboardScene.instance.show();
        l.ws.clkPause();
        Assert.True(l.pause.activeSelf);
        Assert.False(KeyboardScene.instance.isShow);
        KeyboardScene.instance.show();
        Time.timeScale = 0;
        back();
        Assert.Equal(1, Host.scene);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(KeyboardScene.instance.isShow);
        Assert.NotNull(GameObject.Find("_Scriptor"));
    }

    /// <summary>
    /// On level 76 the first Escape returns from room2 to room1 and puts the hero at x = -6 while
    /// staying on scene 78. Only the second Escape reaches the menu at scene 1.
    /// </summary>
    [Fact]
    public void level76BackLeavesRoom2ThenGoesToMenu()
    {
        var l = lv(76);
        l.ws.switchRoom(Vector2.zero);
        back();
        Assert.Equal(78, Host.scene);
        Assert.True(l.room1.activeSelf);
        Assert.False(l.room2.activeSelf);
        Assert.Equal(-6f, l.hero.transform.position.x);
        back();
        Assert.Equal(1, Host.scene);
    }

    /// <summary>
    /// Asking pauses time and hides skip, and No resumes with no ad. Yes with the default ad
    /// outcome shows one rewardedVideo, then the level 9 help text with skip available.
    /// </summary>
    [Fact]
    public void hintAskedThenFinishedAdShowsHelpWithSkip()
    {
        var l = lv(9);
        l.ws.clkHint();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(l.ask.activeSelf);
        Assert.False(l.skip.activeSelf);
        l.ws.clkAskNo();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(l.ask.activeSelf);
        Assert.Empty(Host.adsShown);
        l.ws.clkHint();
        l.ws.clkAskYes();
        Assert.Equal(new[] { "rewardedVideo" }, Host.adsShown);
        Assert.True(l.help.activeSelf);
        Assert.True(l.skip.activeSelf);
        Assert.Equal(LocScr.getHelpText(9), l.helpText.text);
        l.ws.clkOk();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(l.help.activeSelf);
    }

    /// <summary>
    /// Each row pairs an ad result with the help text id expected. adReady is true for the Failed
    /// and Skipped rows and false for the last row, so Failed gives 70, Skipped gives 71, and the
    /// unready ad gives 70 without being shown, leaving two ads shown. Skip stays hidden in all
    /// three rows.
    /// </summary>
    [Fact]
    public void failedOrSkippedAdShowsSorryTextsAndNoadsShowsHelpWithoutAd()
    {
        var l = lv(9);
        foreach (var (r, t) in new[] { (ShowResult.Failed, 70), (ShowResult.Skipped, 71), (ShowResult.Finished, 70) })
        {
            Host.adResult = r;
            Host.adReady = t == 71 || r == ShowResult.Failed;
            l.ws.clkHint();
            l.ws.clkAskYes();
            Assert.True(l.help.activeSelf);
            Assert.False(l.skip.activeSelf);
            Assert.Equal(LocScr.getHelpText(t), l.helpText.text);
        }
        Assert.Equal(2, Host.adsShown.Count);
        l.ws.clkOk();
        // With ask set to 1, the hint skips the question and shows the ready ad at once, which
        // takes the count to 3; the failed result again gives text 70.
        PlayerPrefs.SetInt("ask", 1);
        Host.adReady = true;
        Host.adResult = ShowResult.Failed;
        l.ws.clkHint();
        Assert.True(l.help.activeSelf);
        Assert.Equal(LocScr.getHelpText(70), l.helpText.text);
        l.ws.clkOk();
        Assert.Equal(1f, Time.timeScale);
        // With noads set, the normal help appears with skip and no further ad, so the count stays
        // at 3.
        PlayerPrefs.SetInt("noads", 1);
        l.ws.clkHint();
        Assert.Equal(3, Host.adsShown.Count);
        Assert.True(l.help.activeSelf);
        Assert.True(l.skip.activeSelf);
        Assert.Equal(LocScr.getHelpText(9), l.helpText.text);
    }

    /// <summary>
    /// After one hint on level 79, a second hint shows no question, shows a second ad and help text
    /// 116, and skip is hidden.
    /// </summary>
    [Fact]
    public void level79HintSecondTimeGoesStraightToAdAndNeverOffersSkip()
    {
        var l = lv(79);
        l.ws.clkHint();
        l.ws.clkAskYes();
        l.ws.clkOk();
        l.ws.clkHint();
        Assert.False(l.ask.activeSelf);
        Assert.Equal(2, Host.adsShown.Count);
        Assert.True(l.help.activeSelf);
        Assert.False(l.skip.activeSelf);
        Assert.Equal(LocScr.getHelpText(116), l.helpText.text);
    }

    /// <summary>
    /// Starting from scene 2, eight goNext calls reach scene 10. Only the eighth shows an ad, a
    /// video, and fac is 0 afterwards.
    /// </summary>
    [Fact]
    public void eighthFinishedLevelShowsInterstitialAndRestartsCount()
    {
        lv(0);
        for (int i = 0; i < 8; i++)
        {
            worldScr.instance.goNext();
            Host.step();
            Assert.Equal(i == 7 ? 1 : 0, Host.adsShown.Count);
        }
        Assert.Equal("video", Host.adsShown[0]);
        Assert.Equal(0, LocScr.fac);
        Assert.Equal(10, Host.scene);
    }

    /// <summary>
    /// Typing KE leaves the hidden key off, and Y completes the word that shows it. A second
    /// keyboard click hides the panel, and leaving for the menu clears the typed text.
    /// </summary>
    [Fact]
    public void keyboardTogglesAndTypedWordMakesKeyAppearUntilUnload()
    {
        var l = keyLevel(18);
        l.ws.clkKeyboard();
        Assert.True(KeyboardScene.instance.panel.activeSelf);
        type("KE");
        Assert.False(l.key.activeSelf);
        type("Y");
        Assert.True(l.key.activeSelf);
        l.ws.clkKeyboard();
        Assert.False(KeyboardScene.instance.isShow);
        l.ws.clkMenu();
        Assert.Equal("", KeyboardScene.instance.nowText);
    }

    /// <summary>
    /// After the language switch the first key reads Й and key 43 is a space. On level 21 the
    /// Russian word shows the key only once its last letter is typed.
    /// </summary>
    [Fact]
    public void languageButtonSwitchesLayoutAndRussianWordMakesKeyAppear()
    {
        boot();
        Assert.Equal("Q", KeyboardScene.instance.keys[0].text);
        GameObject.Find("_Scriptor").GetComponent<menuScr>().clkLang();
        Assert.Equal("Й", KeyboardScene.instance.keys[0].text);
        Assert.Equal(" ", KeyboardScene.instance.keys[43].text);
        var l = keyLevel(21);
        type("КЛЮ");
        Assert.False(l.key.activeSelf);
        type("Ч");
        Assert.True(l.key.activeSelf);
    }

    /// <summary>
    /// Holding A sets the x velocity to -7 and flips the hero's scale negative. Release stops him
    /// at once, and the next frame keeps the velocity at 0.
    /// </summary>
    [Fact]
    public void level16HoldingAWalksHeroLeftAndReleaseStops()
    {
        var l = lv(16);
        KeyboardScene.instance.keyDown(ix('A'));
        Host.step();
        Assert.Equal(-7f, vx(l.ps));
        Assert.True(l.hero.transform.localScale.x < 0);
        KeyboardScene.instance.keyUp(ix('A'));
        Assert.Equal(0f, vx(l.ps));
        Host.step();
        Assert.Equal(0f, vx(l.ps));
    }

    /// <summary>
    /// Touching the door with the key while neverOpen is set leaves it shut, and neverOpen is still
    /// true after PLAX. PLAX followed by IN AND SIMPLE ends the title text in PLAIN AND SIMPLE, so
    /// the X is not kept. After the whole title, a touch opens the door.
    /// </summary>
    [Fact]
    public void level70TitleWordOpensDoorIgnoringWrongLetter()
    {
        var l = lv(70, l => l.door.neverOpen = true);
        l.ps.getKey();
        send(l.door.gameObject, "OnCollisionEnter2D", new Collision2D(l.hero));
        Assert.False(l.door.isOpen);
        type("PLAX");
        Assert.True(l.door.neverOpen);
        type("IN AND SIMPLE");
        Assert.EndsWith("PLAIN AND SIMPLE", l.ws.text1.text);
        send(l.door.gameObject, "OnCollisionEnter2D", new Collision2D(l.hero));
        Assert.True(l.door.isOpen);
    }

    /// <summary>
    /// Volume is 5 before the level is built. A drop to 4 walks the hero right at 7 within two
    /// frames, and a return to 5 stops him on the next frame. The charging state and the maximum
    /// volume are read back through AndBri.instance.
    /// </summary>
    [Fact]
    public void deviceIsReadThroughPluginAndVolumeDownWalksRightUpStops()
    {
        Host.volume = 5;
        var l = lv(64, l => Scenes.add<w75scr>(Scenes.make("w75", l.root)));
        Host.charging = true;
        Host.maxVolume = 9;
        Assert.True(AndBri.instance.isCharge());
        Assert.Equal(9, AndBri.instance.getMaxVolume());
        Host.volume = 4;
        Host.steps(2);
        Assert.Equal(7f, vx(l.ps));
        Host.volume = 5;
        Host.step();
        Assert.Equal(0f, vx(l.ps));
    }

    /// <summary>
    /// The mirror case: volume 6 walks the hero left at -7, and a return to 5 stops him.
    /// </summary>
    [Fact]
    public void volumeUpWalksLeftAndDownStops()
    {
        Host.volume = 5;
        var l = lv(64, l => Scenes.add<w75scr>(Scenes.make("w75", l.root)));
        Host.volume = 6;
        Host.steps(2);
        Assert.Equal(-7f, vx(l.ps));
        Host.volume = 5;
        Host.steps(2);
        Assert.Equal(0f, vx(l.ps));
    }

    /// <summary>
    /// w9 presses right after 59 frames and releases 60 frames later. The guest on level 10 is then
    /// sampled in the middle of each 60-frame slot and is expected to move at 0, 5, 0, 5, with
    /// scale x 1 at every sample.
    /// </summary>
    [Fact]
    public void level10GuestReplaysLevel9RightPresses()
    {
        world9 w9 = null;
        var l = lv(9, m => w9 = Scenes.add<world9>(Scenes.make("w9", m.root)));
        world10 g = null;
        Level l10 = null;
        // Runs when goNext loads the next scene. It builds level 10 with a guest at x = -6, the
        // guest's ground check 0.55 below it, and a refr10 that links hero and guest and is
        // assigned to ws.refr.
        Host.sceneLoaded = i => l10 = Scenes.level(10, m =>
        {
            var o = Scenes.make("guest", m.root, -6, 0);
            Scenes.add<Rigidbody2D>(o);
            Scenes.add<Animator>(o);
            g = Scenes.add<world10>(o);
            g.speed = 5;
            g.m_GroundCheck = Scenes.make("gc", o, 0, -0.55f).transform;
            var r = Scenes.add<refr10>(Scenes.make("r", m.root));
            r.w10 = g;
            r.tr1 = m.hero.transform;
            r.tr2 = o.transform;
            m.ws.refr = r;
        });
        Host.steps(59);
        w9.dRight();
        Host.steps(60);
        w9.upRight();
        Host.steps(60);
        l.ws.goNext();
        Host.step();
        foreach (var v in new[] { 0, 5, 0, 5 })
        {
            Host.steps(30);
            Assert.Equal(v, vx(g));
            Assert.Equal(1f, g.transform.localScale.x);
            Host.steps(30);
        }
        // The hero finishes ahead of the guest, then dies: the reset cancels the pending check.
        l10.hero.transform.position = new Vector3(17, 0, 0);
        Host.steps(60);
        l10.ws.die();
        Host.steps(300);
        Assert.Equal(17f, l10.corpse.transform.position.x);
    }
}
