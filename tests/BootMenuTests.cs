// Boot, menu and settings, and the faults their rules rest on.
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class BootMenuTests : Base
{
    /// <summary>
    /// Set by the sceneLoaded handler in go: m each time scene 1 loads, and l for any other scene.
    /// Each reload replaces the object that the asserts read.
    /// </summary>
    Menu m;
    Level l;
    /// <summary>
    /// Extra wiring passed to Scenes.level for every level built after it is set. It is null unless
    /// a test assigns it before a load.
    /// </summary>
    System.Action<Level> wire;

    void go()
    {
        // Scene numbers map to level indices by subtracting two, so scene 7 builds level 5. This
        // routing stays in force for every later load in the test, including loads started by menu
        // buttons, level buttons and goNext.
        Host.sceneLoaded = n => { if (n == 1) m = Scenes.menu(); else l = Scenes.level(n - 2, wire); };
        Scenes.boot();
        // Two frames are stepped before the tests read m, which is only set once scene 1 has
        // loaded.
        Host.steps(2);
    }

    void reboot()
    {
        // Each of the four settings is read with -1 as the absent marker. Only keys that exist are
        // written back after the new instance is constructed, so settings a test changed carry
        // into the second boot.
        var p = new[] { "lang", "sound", "music", "level" }.ToDictionary(k => k, k => PlayerPrefs.GetInt(k, -1));
        new BootMenuTests();
        foreach (var k in p.Where(k => k.Value >= 0)) PlayerPrefs.SetInt(k.Key, k.Value);
        go();
    }

    static void esc()
    {
        // The key is held for one frame and released in the next, so the down state and the up
        // state each reach a separate step.
        Host.key(KeyCode.Escape, true);
        Host.step();
        Host.key(KeyCode.Escape, false);
        Host.step();
    }

    /// <summary>
    /// Buttons of the level page strip, by child index; lb(0) is the first child.
    /// </summary>
    Button lb(int i) => m.slide.transform.GetChild(i).GetComponent<Button>();

    /// <summary>
    /// With music saved as 0 and a Russian system language, boot is expected to pick language 1,
    /// keep music off with sound at its default of 1, set 60 frames per second, and leave the
    /// _Scriptor object alive in the menu scene.
    /// </summary>
    [Fact]
    public void bootSetsLanguageAndSettingsThenLoadsMenu()
    {
        PlayerPrefs.SetInt("music", 0);
        Host.systemLanguage = SystemLanguage.Russian;
        go();
        Assert.Equal(1, LocScr.lang);
        Assert.Equal("Тут все просто", LocScr.getText(0));
        Assert.Equal(0, LocScr.music);
        Assert.Equal(1, LocScr.sound);
        Assert.False(m.ms.music.isPlaying);
        Assert.Equal(60, Application.targetFrameRate);
        Assert.Equal(1, Host.scene);
        Assert.NotNull(GameObject.Find("_Scriptor"));
    }

    /// <summary>
    /// The localizers read their strings when their object becomes active, so the root is activated
    /// only after all of them are attached. The second half switches to language 0 and toggles the
    /// text off and on so it reads again, while the button is refreshed by hand.
    /// </summary>
    [Fact]
    public void localizedTextsAndSpritesFollowLanguage()
    {
        LocScr.setLang(1);
        var r = Scenes.scene("s");
        Scenes.add<TextMesh>(Scenes.make("a", r)).gameObject.AddComponent<LocScr2>().id = 1;
        var g = Scenes.make("b", r);
        Scenes.add<TextMesh>(g);
        var mr = Scenes.add<MeshRenderer>(g);
        // The layer value 5 is expected back as the MeshRenderer's sortingOrder.
        Scenes.add<gameText>(g).layer = 5;
        var t = Scenes.text("c", r);
        t.gameObject.AddComponent<uiTextLoc>().id = 2;
        var b = Scenes.button("d", r).gameObject.AddComponent<LocButton2>();
        b.rus = Scenes.sprite("r");
        b.eng = Scenes.sprite("e");
        r.SetActive(true);
        Assert.Equal(LocScr.getText(1), r.transform.GetChild(0).GetComponent<TextMesh>().text);
        Assert.Equal("Тут все просто", g.GetComponent<TextMesh>().text);
        Assert.Equal(5, mr.sortingOrder);
        Assert.Equal(LocScr.getText(2), t.text);
        Assert.Same(b.rus, b.GetComponent<Image>().sprite);
        Assert.StartsWith("Ну", LocScr.getHelpText(0));
        LocScr.setLang(0);
        t.gameObject.SetActive(false);
        t.gameObject.SetActive(true);
        b.refresh();
        Assert.Equal("Where did I leave it?", t.text);
        Assert.Same(b.eng, b.GetComponent<Image>().sprite);
        Assert.StartsWith("You could", LocScr.getHelpText(0));
    }

    /// <summary>
    /// Saved level 6 makes Start resume at scene 7, one above the saved value. Escape first closes
    /// an open panel and quits only from the bare menu. Clicking lb(1) and pressing Start again
    /// lands on scene 3, so the picked level now decides where Start goes.
    /// </summary>
    [Fact]
    public void menuSwitchesPanelsQuitsOnBackAndStartsCurrentOrSavedLevel()
    {
        PlayerPrefs.SetInt("level", 6);
        go();
        Assert.Same(m.ms.contEng, m.start.sprites);
        m.ms.clkOptions();
        Assert.True(m.options.activeSelf);
        Assert.False(m.menu.activeSelf);
        esc();
        Assert.False(m.options.activeSelf);
        Assert.True(m.menu.activeSelf);
        Assert.False(Host.quit);
        m.ms.clkDonate();
        Assert.True(m.donate.activeSelf);
        m.ms.clkBack();
        Assert.False(m.donate.activeSelf);
        esc();
        Assert.True(Host.quit);
        m.ms.clkStart();
        Assert.Equal(7, Host.scene);
        // Returning to the menu reloads scene 1, and the handler replaces m with the new menu.
        l.ws.clkMenu();
        m.ms.clkLevel();
        Assert.True(m.level.activeSelf);
        lb(1).onClick.Invoke();
        l.ws.clkMenu();
        m.ms.clkStart();
        Assert.Equal(3, Host.scene);
    }

    /// <summary>
    /// A language click with ww27 at 1 is expected to move it to 2. reboot shows that language 1
    /// survives a restart. The second click saves 0 and swaps the sprites and the keyboard layout
    /// back to the English ones.
    /// </summary>
    [Fact]
    public void languageButtonSwitchesSavesAndRefreshes()
    {
        go();
        LocScr.ww27 = 1;
        m.ms.clkLang();
        Assert.Equal(1, LocScr.lang);
        Assert.Equal(2, LocScr.ww27);
        Assert.Same(m.ms.startRus, m.start.sprites);
        Assert.Same(m.ms.levRus, m.ms.balevel.sprites);
        Assert.Same(m.lang.rus, m.lang.GetComponent<Image>().sprite);
        Assert.Equal("Й", KeyboardScene.instance.keys[0].text);
        reboot();
        Assert.Equal(1, LocScr.lang);
        m.ms.clkLang();
        Assert.Equal(0, PlayerPrefs.GetInt("lang", -1));
        Assert.Same(m.ms.optEng, m.ms.baopt.sprites);
        Assert.Same(m.lang.eng, m.lang.GetComponent<Image>().sprite);
        Assert.Equal("Q", KeyboardScene.instance.keys[0].text);
    }

    /// <summary>
    /// Answering No on the confirm panel keeps saved level 6. Answering Yes returns to the menu,
    /// and Start then begins at scene 2 (level index 0), both now and after a reboot, where the
    /// plain start sprites are shown again.
    /// </summary>
    [Fact]
    public void eraseAsksThenClearsProgressOrCancels()
    {
        PlayerPrefs.SetInt("level", 6);
        go();
        m.ms.clkOptions();
        m.ms.clkErase();
        Assert.True(m.sureAsk.activeSelf);
        m.ms.clkNoSure();
        Assert.False(m.sureAsk.activeSelf);
        Assert.Equal(6, PlayerPrefs.GetInt("level", 1));
        m.ms.clkErase();
        m.ms.clkYesSure();
        Assert.True(m.menu.activeSelf);
        m.ms.clkStart();
        Assert.Equal(2, Host.scene);
        reboot();
        Assert.Equal(m.ms.startEng, m.start.sprites);
        m.ms.clkStart();
        Assert.Equal(2, Host.scene);
    }

    /// <summary>
    /// Only the store page prefix is checked, not the id that follows it.
    /// </summary>
    [Fact]
    public void rateMeOpensStorePage()
    {
        go();
        m.ms.clkRateMe();
        Assert.StartsWith("http://play.google.com/store/apps/details?id=", Host.openedUrl);
    }

    /// <summary>
    /// fac is set to 8, which on a normal level start shows an interstitial (see LevelTests). After
    /// buying, no ad is shown at all and the hint opens help text 0 directly.
    /// </summary>
    [Fact]
    public void buyRemovesInterstitialsAndHintAds()
    {
        go();
        m.ms.clkBuy();
        LocScr.fac = 8;
        m.ms.clkStart();
        Host.step();
        l.ws.clkHint();
        Assert.Empty(Host.adsShown);
        Assert.True(l.help.activeSelf);
        Assert.Equal(LocScr.getHelpText(0), l.helpText.text);
    }

    /// <summary>
    /// With saved level 3, lb(2) is the last open button and lb(3) is locked; clicking lb(2) loads
    /// scene 4, level index 2. Setting step to 2 on the first button is expected to relabel it 17
    /// once the panel opens.
    /// </summary>
    [Fact]
    public void levelButtonsOpenOnlyWithinProgress()
    {
        PlayerPrefs.SetInt("level", 3);
        go();
        lb(0).GetComponent<levelButtonScr>().step = 2;
        m.ms.clkLevel();
        Assert.Equal("17", lb(0).transform.GetChild(0).GetComponent<Text>().text);
        Assert.True(lb(2).interactable);
        Assert.False(lb(3).interactable);
        lb(2).onClick.Invoke();
        Assert.Equal(4, Host.scene);
    }

    /// <summary>
    /// Presses at from, moves to to in the next frame and releases, then lets the strip settle for
    /// settle frames; y stays at 500. A to below from drags left, toward higher pages.
    /// </summary>
    void swipe(float from, float to, int settle = 150)
    {
        Host.mouse(new Vector2(from, 500), true);
        Host.step();
        Host.mouse(new Vector2(to, 500), true);
        Host.step();
        Host.mouse(false);
        Host.steps(settle);
    }

    /// <summary>
    /// Pages sit 1920 apart, so the positions 0 to -7680 cover five pages. A 500-pixel left swipe
    /// from page 0 moves one page, with the background image then at -1600. Three clkRight calls
    /// from -1920 reach the last page, where a further left swipe is held and the right arrow
    /// hides. clkLeft returns the strip to -5760 within 60 frames.
    /// </summary>
    [Fact]
    public void levelPagesSlideBetweenEndsWithBackgroundAtAThird()
    {
        go();
        m.ms.clkLevel();
        Host.step();
        var s = m.slide.GetComponent<levelSlide>();
        Assert.False(s.bleft.activeSelf);
        swipe(1000, 500);
        Assert.Equal(-1920, m.slide.transform.localPosition.x);
        Assert.Equal(-1600, s.image.transform.localPosition.x);
        Assert.True(s.bleft.activeSelf && s.bright.activeSelf);
        s.clkRight();
        s.clkRight();
        s.clkRight();
        Host.steps(150);
        swipe(1000, 500);
        Assert.Equal(-7680, m.slide.transform.localPosition.x);
        Assert.False(s.bright.activeSelf);
        s.clkLeft();
        Host.steps(60);
        Assert.Equal(-5760, m.slide.transform.localPosition.x);
        Assert.True(s.bright.activeSelf);
    }

    /// <summary>
    /// A 200-pixel right drag on the first page stays at 0. A 200-pixel left drag reads -150 two
    /// frames after release and is back at 0 ten frames later. The same 200-pixel drag also holds
    /// at -5760 and at -7680, a 150-pixel right drag holds on the last page, and only the 500-pixel
    /// right drag moves the strip back to -5760.
    /// </summary>
    [Fact]
    public void shortDragsSnapBackAndEndPagesHoldStill()
    {
        go();
        m.ms.clkLevel();
        var s = m.slide.GetComponent<levelSlide>();
        swipe(500, 700);
        Assert.Equal(0, m.slide.transform.localPosition.x);
        swipe(700, 500, 2);
        Assert.Equal(-150, m.slide.transform.localPosition.x, 3);
        Host.steps(10);
        Assert.Equal(0, m.slide.transform.localPosition.x);
        s.clkRight();
        s.clkRight();
        s.clkRight();
        Host.steps(150);
        swipe(1000, 800);
        Assert.Equal(-5760, m.slide.transform.localPosition.x);
        s.clkRight();
        Host.steps(60);
        swipe(1000, 800);
        Assert.Equal(-7680, m.slide.transform.localPosition.x);
        swipe(800, 950);
        Assert.Equal(-7680, m.slide.transform.localPosition.x);
        swipe(500, 1000);
        Assert.Equal(-5760, m.slide.transform.localPosition.x);
    }

    /// <summary>
    /// Both toggles go to 0 and the menu music stops. After reboot both stay 0 and the sound button
    /// shows its Off sprite. One more music click saves 1 and restarts playback.
    /// </summary>
    [Fact]
    public void soundButtonsToggleAndStaySavedAfterReboot()
    {
        go();
        m.ms.clkOptions();
        Host.step();
        Assert.True(m.ms.music.isPlaying);
        m.music.click();
        m.sound.click();
        Assert.Equal(0, LocScr.music);
        Assert.Equal(0, LocScr.sound);
        Assert.False(m.ms.music.isPlaying);
        Assert.Same(m.music.Off, m.music.GetComponent<Image>().sprite);
        reboot();
        Assert.Equal(0, LocScr.music);
        Assert.Equal(0, LocScr.sound);
        Assert.False(m.ms.music.isPlaying);
        m.ms.clkOptions();
        Assert.Same(m.sound.Off, m.sound.GetComponent<Image>().sprite);
        m.music.click();
        Assert.Equal(1, PlayerPrefs.GetInt("music", 0));
        Assert.True(m.ms.music.isPlaying);
        Assert.Same(m.music.On, m.music.GetComponent<Image>().sprite);
    }

    /// <summary>
    /// The game music source is asserted to be the same object after the trip through the levels
    /// and back to the menu. Scene 81 is loaded with wire set, which adds a lastWorld with its own
    /// source; that source plays while the game music is stopped.
    /// </summary>
    [Fact]
    public void onePlayerPlaysMenuGameAndLastLevelMusic()
    {
        go();
        var gm = musicScr.instance.GetComponent<AudioSource>();
        Assert.True(m.ms.music.isPlaying);
        Assert.False(gm.isPlaying);
        m.ms.clkStart();
        Assert.True(gm.isPlaying);
        l.ws.goNext();
        Assert.Equal(3, Host.scene);
        Assert.True(gm.isPlaying);
        AudioSource last = null;
        // wire is read when the next level is built, so it must be set before LoadScene(81).
        wire = x => last = Scenes.add<lastWorld>(Scenes.make("last", x.root)).aus1 = Scenes.sound(x.root, "last");
        SceneManager.LoadScene(81);
        Assert.True(last.isPlaying);
        Assert.False(gm.isPlaying);
        l.ws.clkMenu();
        Assert.True(m.ms.music.isPlaying);
        Assert.Same(gm, musicScr.instance.GetComponent<AudioSource>());
    }

    /// <summary>
    /// After 9 frames both sprite lists show frame 1, and after 18 they are back at frame 0. Down
    /// scales the button to 1.1 and tints the child image with the button's pressedColor; Up
    /// restores scale 1 and white.
    /// </summary>
    [Fact]
    public void buttonsAnimateByFramesAndReactToPress()
    {
        var b = Scenes.button("b", null).gameObject;
        var t = Scenes.add<Image>(Scenes.ui("t", b));
        var a = Scenes.add<buttonAnim>(b);
        a.sprites = Scenes.sprites("s");
        a.text = Scenes.sprites("t");
        var g = Scenes.add<SpriteRenderer>(Scenes.make("g", null));
        Scenes.add<goAnim>(g.gameObject).sprites = a.text;
        Host.steps(9);
        Assert.Same(a.sprites[1], b.GetComponent<Image>().sprite);
        Assert.Same(a.text[1], t.sprite);
        Assert.Same(a.text[1], g.sprite);
        Host.steps(9);
        Assert.Same(a.sprites[0], b.GetComponent<Image>().sprite);
        Assert.Same(a.text[0], g.sprite);
        a.Down();
        Assert.Equal(1.1f, b.transform.localScale.x);
        Assert.Equal(b.GetComponent<Button>().colors.pressedColor, t.color);
        a.Up();
        Assert.Equal(1f, b.transform.localScale.x);
        Assert.Equal(Color.white, t.color);
    }

    /// <summary>
    /// With w13 at 1 on level 13, the first donate opening shows text 172, moves w13 to 2 and plays
    /// the door sound; the next opening shows text 173. A world27Button activated while ww27 is 1
    /// is expected to show its chin sprite.
    /// </summary>
    [Fact]
    public void donateTextAndChinSpriteFollowLevelFlags()
    {
        go();
        LocScr.w13 = 1;
        LocScr.nowLevel = 13;
        m.ms.clkDonate();
        var t = m.donate.transform.GetChild(0).GetComponent<Text>();
        Assert.Equal(LocScr.getText(172), t.text);
        Assert.Equal(2, LocScr.w13);
        Assert.True(m.ms.openDoorSound.isPlaying);
        m.ms.clkBack();
        m.ms.clkDonate();
        Assert.Equal(LocScr.getText(173), t.text);
        LocScr.ww27 = 1;
        // The object is created inactive so that the sprite choice happens on the activation
        // below, after chin is assigned.
        var g = Scenes.make("w", null, 0, 0, false);
        var i = Scenes.add<Image>(g);
        var w = Scenes.add<world27Button>(g);
        w.chin = Scenes.sprite("chin");
        g.SetActive(true);
        Assert.Same(w.chin, i.sprite);
    }

    /// <summary>
    /// With no saved progress Start shows startEng. After saving language 1 and level 4 and
    /// rebooting, it shows contRus, and a language click swaps it to contEng.
    /// </summary>
    [Fact]
    public void startShowsContinueOnlyWithProgress()
    {
        go();
        Assert.Same(m.ms.startEng, m.start.sprites);
        PlayerPrefs.SetInt("lang", 1);
        PlayerPrefs.SetInt("level", 4);
        reboot();
        Assert.Same(m.ms.contRus, m.start.sprites);
        m.ms.clkLang();
        Assert.Same(m.ms.contEng, m.start.sprites);
    }
}
