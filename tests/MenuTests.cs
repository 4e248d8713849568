/*
 * Exercises the main menu, the book page interface, the contents page and Android keys. The
 * constructor registers a builder per scene name, so any load, by Host.Load or by a tapped button,
 * runs the matching builder again and m, bi, navi and chapters refer to its objects. Tests tap,
 * press, drag or send keys, advance time, then assert the scene, positions, active flags,
 * preferences and opened links.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : HostTest
{
    private MainMenu m;
    private BookInterface bi;
    private BookInterfaceNavi navi;
    private BrodcastCollider[] chapters;

    /// <summary>
    /// The 0.4 s animation is not played on start; the mode and games buttons still show MainMenu
    /// at the tap and the next scene after 0.7 s.
    /// </summary>
    private static BrodcastCollider Animated(string name, float x, float y, GameObject parent = null)
    {
        var b = Button(name, x, y, 40, parent);
        var a = b.gameObject.AddComponent<Animation>();
        a.playAutomatically = false;
        a.clip = Clip(name, 0.4f);
        return b;
    }

    private static GameObject Off(string name)
    {
        var go = Obj(name);
        go.SetActive(false);
        return go;
    }

    /// <summary>
    /// Draggable, inactive text panel at 500, 300 with both vertical clamps at 1000; the menu opens
    /// and moves it.
    /// </summary>
    private static BrodcastCollider Text(string name)
    {
        var t = Button(name, 500, 300, 200);
        t.Drag = true;
        t.ClampYmin = t.ClampYmax = 1000;
        t.gameObject.SetActive(false);
        return t;
    }

    /// <summary>
    /// Each mode group starts inactive and parents its three animated buttons, so opening a group
    /// shows them together.
    /// </summary>
    private void BuildMainMenu()
    {
        MainCamera();
        var go = Obj("MainMenu");
        Sound(go, 5);
        m = go.AddComponent<MainMenu>();
        m.patyk = Obj("Patyk", 200, 100);
        m.maluch = Button("Maluch", 200, 200);
        m.starszak = Button("Starszak", 800, 200);
        m.naviM = Off("NaviM");
        m.czytajM = Animated("CzytajM", 100, 50, m.naviM);
        m.sluchajM = Animated("SluchajM", 150, 50, m.naviM);
        m.czytamyRazemM = Animated("CzytamyRazemM", 200, 50, m.naviM);
        m.naviS = Off("NaviS");
        m.czytajS = Animated("CzytajS", 700, 50, m.naviS);
        m.sluchajS = Animated("SluchajS", 750, 50, m.naviS);
        m.czytamyRazemS = Animated("CzytamyRazemS", 800, 50, m.naviS);
        m.games = Animated("Games", 900, 700);
        m.moveOutObject = Obj("MoveOut");
        m.bkgMove = Obj("Bkg", 512, -500);
        m.pasekHelp = Obj("PasekHelp", 512, 740);
        m.logo = Button("Logo", 100, 700);
        m.help = Button("Help", 160, 700);
        m.slideBack = Button("SlideBack", 960, 400);
        m.aboutTextContainer = Text("About");
        m.helpTextContainer = Text("HelpText");
        m.mail = Button("Mail", 600, 60);
        m.www = Button("Www", 660, 60);
        m.rate = Button("Rate", 720, 60);
        m.facebook = Button("Facebook", 780, 60);
    }

    /// <summary>
    /// The green arrow icons start active; the orange ones and both settings icons start inactive.
    /// </summary>
    private void BuildPage()
    {
        MainCamera();
        bi = Obj("Interface").AddComponent<BookInterface>();
        bi.settings = Button("Settings", 50, 700);
        bi.next = Button("Next", 980, 384);
        bi.previous = Button("Previous", 40, 384);
        bi.greenIcon = Off("Green");
        bi.orangeIcon = Off("Orange");
        bi.nextGreen = Obj("NG");
        bi.nextOrange = Off("NO");
        bi.previousGreen = Obj("PG");
        bi.previousOrange = Off("PO");
    }

    /// <summary>
    /// Seven chapters at x 100 + 120 i, and two switches sharing the positions of chapters 4 and 6
    /// (580 and 820); with child level 1 chapter 4 is expected hidden and Switch4 to load Level4.
    /// </summary>
    private void BuildContents()
    {
        BuildPage();
        Sound(Camera.mainCamera.gameObject, 60);
        navi = Obj("Navi").AddComponent<BookInterfaceNavi>();
        chapters = Enumerable.Range(0, 7).Select(i => Animated("Chapter" + i, 100 + 120 * i, 450)).ToArray();
        navi.levels.AddRange(chapters);
        navi.levelSwitchS.Add(Animated("Switch4", 580, 450));
        navi.levelSwitchS.Add(Animated("Switch6", 820, 450));
        navi.mainMenu = Button("ToMainMenu", 200, 200);
        navi.bonusCard = Button("ToBonusCard", 300, 200);
        navi.gamesMenu = Button("ToGames", 400, 200);
        navi.audioSwitch = Button("AudioSwitch", 500, 200);
        navi.mainMenuGreen = Obj("MG");
        navi.bonusCardGreen = Obj("BG");
        navi.gamesMenuGreen = Obj("GG");
        navi.audioSwitchGreen = Obj("AG");
    }

    public MenuTests()
    {
        Host.Register("MainMenu", BuildMainMenu);
        foreach (string page in new[] { "Level0", "Level3", "Level4", "Koncowa" })
        {
            Host.Register(page, BuildPage);
        }
        Host.Register("BookInterface", BuildContents);
    }

    private static string Scene
    {
        get { return Application.loadedLevelName; }
    }

    [Fact]
    public void GroupsSwapAndCloseAndAModeOpensTheFirstPage()
    {
        Host.Load("MainMenu");
        Tap(m.maluch);
        Host.Run(1);
        // After 1 s the tapped group button rises from 200 to 350 and patyk from 100 to 250; the
        // last argument is the number of decimal places compared.
        Assert.Equal(350, m.maluch.transform.position.y, 0);
        Assert.Equal(250, m.patyk.transform.position.y, 0);
        Assert.True(m.naviM.activeSelf);
        Assert.True(m.czytajM.transform.position == new Vector3(500, 508, -502));
        // Tapping the other group closes the open one; tapping the open group again closes it and
        // lowers its button back to 200.
        Tap(m.starszak);
        Host.Run(1);
        Assert.False(m.naviM.activeSelf);
        Assert.True(m.naviS.activeSelf);
        Assert.Equal(350, m.starszak.transform.position.y, 0);
        Tap(m.starszak);
        Host.Run(1);
        Assert.False(m.naviS.activeSelf);
        Assert.Equal(200, m.starszak.transform.position.y, 0);
        Tap(m.starszak);
        Host.Run(1);
        Tap(m.sluchajS);
        // The mode choice first plays its animation; the first page loads only after 0.7 s, with
        // the stored preferences the test expects.
        Assert.True(m.sluchajS.animation.isPlaying);
        Assert.Equal("MainMenu", Scene);
        Host.Run(0.7f);
        Assert.Equal("Level0", Scene);
        Assert.Equal(1, Preferences.Instance.GetChildLevel());
        Assert.Equal(2, Preferences.Instance.GetPlayerReadingPrefs());
    }

    [Fact]
    public void AboutOpensByItselfScrollsDragsSlidesOnAndClosesThenHelpOpens()
    {
        Host.Load("MainMenu");
        // With no input for 8.5 s the about panel opens by itself, and 1.5 s later the background
        // has reached y 367.
        Host.Run(8.5f);
        BrodcastCollider about = m.aboutTextContainer;
        Assert.True(about.gameObject.activeSelf);
        Host.Run(1.5f);
        Assert.Equal(367, m.bkgMove.transform.position.y, 0);
        Assert.True(about.transform.position.y > 300);
        Press(about);
        Vector3 s = ScreenOf(about);
        // A 200-pixel upward drag; once released and 2 s have passed the panel rests at y 1286.
        Host.Move(s.x, s.y + 200);
        Host.Frame();
        Release();
        Host.Run(2);
        Assert.Equal(1286, about.transform.position.y, 0);
        Tap(m.slideBack);
        Host.Run(2);
        Assert.False(about.gameObject.activeSelf);
        Assert.Equal(300, about.transform.position.y);
        Assert.Equal(-500, m.bkgMove.transform.position.y, 0);
        Tap(m.help);
        Host.Run(1);
        Assert.True(m.helpTextContainer.gameObject.activeSelf);
        // After a reload, opening help first keeps the about panel from opening on its own by the
        // 9 s mark.
        Host.Load("MainMenu");
        Tap(m.help);
        Host.Run(9);
        Assert.True(m.helpTextContainer.gameObject.activeSelf);
        Assert.False(m.aboutTextContainer.gameObject.activeSelf);
    }

    [Fact]
    public void HoldingALinkThreeSecondsOpensItAndSlidingOffCancels()
    {
        Host.Load("MainMenu");
        Host.Frame();
        // Holding a link grows it to 1.1 times within 1 s; moving off shrinks it back to 1 and
        // opens nothing however long it is held, while a 3 s hold on mail opens a mailto: link.
        Press(m.www);
        Host.Run(1);
        Assert.Equal(1.1f, m.www.transform.localScale.x, 4);
        Host.Move(5, 5);
        Host.Frame();
        Assert.Equal(1f, m.www.transform.localScale.x);
        Host.Run(3);
        Release();
        Assert.Null(Host.OpenedUrl);
        Press(m.mail);
        Host.Run(3);
        Assert.StartsWith("mailto:", Host.OpenedUrl);
    }

    [Fact]
    public void GamesButtonOpensGameMenuAfterItsAnimation()
    {
        Host.Load("MainMenu");
        Tap(m.games);
        Assert.Equal("MainMenu", Scene);
        Host.Run(0.7f);
        Assert.Equal("GameMenu", Scene);
    }

    [Fact]
    public void PagesNavigateAndSettingsGoesToContentsAndBack()
    {
        Host.Load("Level3");
        Tap(bi.next);
        Assert.Equal("Level4", Scene);
        Tap(bi.previous);
        Assert.Equal("Level3", Scene);
        Tap(bi.settings);
        Assert.Equal("BookInterface", Scene);
        // bi now belongs to the contents page just loaded, whose next arrow is hidden; the second
        // settings tap returns to Level3, the page it came from.
        Assert.False(bi.next.gameObject.activeSelf);
        Tap(bi.settings);
        Assert.Equal("Level3", Scene);
        Host.Load("Level0");
        Tap(bi.previous);
        Assert.Equal("MainMenu", Scene);
        Host.Load("Koncowa");
        Host.Frame();
        Assert.False(bi.next.gameObject.activeSelf);
        Assert.True(bi.previous.gameObject.activeSelf);
    }

    [Fact]
    public void ContentsPageLoadsChaptersAndScenesAndSwitchesTheSound()
    {
        // With child level 1 chapter 4 is expected hidden, and redirect level 7 is expected to
        // carry over to the bonus redirect once the bonus card is tapped.
        Preferences.Instance.SetChildLevel(1);
        Preferences.Instance.SetInterfaceRedirectLevel(7);
        Host.Load("BookInterface");
        Host.Frame();
        Assert.False(chapters[4].gameObject.activeSelf);
        Tap(navi.levelSwitchS[0]);
        Host.Run(0.5f);
        Assert.Equal("Level4", Scene);
        Host.Load("BookInterface");
        Tap(navi.bonusCard);
        Assert.Equal("BonusCard", Scene);
        Assert.Equal(7, Preferences.Instance.GetBonusRedirectLevel());
        Host.Load("BookInterface");
        Tap(navi.gamesMenu);
        Assert.Equal("GameMenu", Scene);
        Host.Load("BookInterface");
        Tap(navi.mainMenu);
        Assert.Equal("MainMenu", Scene);
        Host.Load("BookInterface");
        AudioSource music = Camera.mainCamera.audio;
        music.Play();
        // The first tap stores 1 and stops the music; the second stores 0 and restarts it.
        Tap(navi.audioSwitch);
        Assert.Equal(1, Preferences.Instance.GetBookSoundtrackState());
        Assert.True(navi.audioSwitchGreen.activeSelf);
        Assert.False(music.isPlaying);
        Tap(navi.audioSwitch);
        Assert.Equal(0, Preferences.Instance.GetBookSoundtrackState());
        Assert.False(navi.audioSwitchGreen.activeSelf);
        Assert.True(music.isPlaying);
    }

    // A press of normal length: the key is held for several frames.
    private static void Hold(KeyCode key)
    {
        Host.Key(key, true);
        Host.Run(0.12f);
        Host.Key(key, false);
        Host.Frame();
    }

    [Fact]
    public void AndroidKeysQuitOpenMainMenuAndActAsSettings()
    {
        // Under Android, Menu acts as the settings button and Escape goes back: from a page to the
        // contents and back, and from Koncowa to MainMenu.
        Host.Platform(RuntimePlatform.Android);
        Host.Load("Level3");
        Hold(KeyCode.Menu);
        Assert.Equal("BookInterface", Scene);
        Hold(KeyCode.Escape);
        Assert.Equal("Level3", Scene);
        Host.Load("Koncowa");
        Hold(KeyCode.Escape);
        Assert.Equal("MainMenu", Scene);
        // Escape after the logo tap does not quit; on a freshly loaded MainMenu it does.
        Assert.False(Host.QuitCalled);
        Tap(m.logo);
        Hold(KeyCode.Escape);
        Assert.False(Host.QuitCalled);
        Host.Load("MainMenu");
        Hold(KeyCode.Escape);
        Assert.True(Host.QuitCalled);
    }
}
