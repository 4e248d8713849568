/*
 * Stands in for Unity's player: Main pairs each scene name with a builder that makes that scene's
 * objects, loads Splash, and steps frames until another scene is loaded. It then taps buttons by
 * their screen positions and prints the scene name, the stored choices and the narrated text. The
 * builders store the menu, page and text components in static fields, and Main reads each one only
 * after its scene has been built.
 */
using System;
using UnityEngine;

/// <summary>
/// The start: plays the host's part, as Unity's player would with the scene files. Each builder
/// makes a scene's objects with the project's own components; the program loads the first scene,
/// runs frames, taps and prints what the code did.
/// </summary>
public static class Program
{
    /// <summary>
    /// Tagged MainCamera so that Tap's Camera.mainCamera finds it; centred on the screen's middle,
    /// for example 512, 384 on a 1024 by 768 screen.
    /// </summary>
    static GameObject Camera()
    {
        var go = new GameObject("Main Camera") { tag = "MainCamera" };
        go.transform.position = new Vector3(Screen.width / 2f, Screen.height / 2f, -1000);
        go.AddComponent<Camera>();
        return go;
    }

    /// <summary>
    /// Set by the builders when their scene is made, so each is valid only once that scene has
    /// loaded.
    /// </summary>
    static MainMenu menu;
    static BookInterface page;
    static TextEngine text;

    /// <summary>
    /// Adding BrodcastCollider brings its required BoxCollider, which is why GetComponent finds one
    /// to size; a null parent leaves the button at the root.
    /// </summary>
    static BrodcastCollider Button(string name, float x, float y, GameObject parent = null)
    {
        var go = new GameObject(name);
        go.transform.parent = parent ? parent.transform : null;
        go.transform.position = new Vector3(x, y, 0);
        var b = go.AddComponent<BrodcastCollider>();
        b.GetComponent<BoxCollider>().size = new Vector3(60, 60, 1);
        return b;
    }

    // A mode or games button: it plays its animation before its scene opens.
    static BrodcastCollider Animated(string name, float x, float y, GameObject parent = null)
    {
        var b = Button(name, x, y, parent);
        var a = b.gameObject.AddComponent<Animation>();
        // Off, so the clip waits until code plays it instead of starting when the object
        // activates.
        a.playAutomatically = false;
        a.clip = new AnimationClip { name = name, length = 0.5f };
        return b;
    }

    /// <summary>
    /// Inactive from the start, so components added later get their Awake only when the object is
    /// activated.
    /// </summary>
    static GameObject Hidden(string name)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    static void Menu()
    {
        Camera();
        var go = new GameObject("MainMenu");
        go.AddComponent<AudioSource>().clip = new AudioClip("intro", 5);
        menu = go.AddComponent<MainMenu>();
        menu.patyk = new GameObject("Patyk");
        menu.maluch = Button("Maluch", 200, 200);
        menu.starszak = Button("Starszak", 800, 200);
        // The mode buttons are children of NaviM and NaviS, so they stay inactive until their
        // parent is shown.
        menu.naviM = Hidden("NaviM");
        menu.czytajM = Animated("CzytajM", 100, 50, menu.naviM);
        menu.sluchajM = Animated("SluchajM", 160, 50, menu.naviM);
        menu.czytamyRazemM = Animated("CzytamyRazemM", 220, 50, menu.naviM);
        menu.naviS = Hidden("NaviS");
        menu.czytajS = Animated("CzytajS", 700, 50, menu.naviS);
        menu.sluchajS = Animated("SluchajS", 760, 50, menu.naviS);
        menu.czytamyRazemS = Animated("CzytamyRazemS", 820, 50, menu.naviS);
        menu.games = Animated("Games", 900, 700);
        menu.moveOutObject = new GameObject("MoveOut");
        menu.bkgMove = new GameObject("Background");
        menu.pasekHelp = new GameObject("PasekHelp");
        menu.logo = Button("Logo", 100, 700);
        menu.help = Button("Help", 170, 700);
        menu.slideBack = Button("SlideBack", 960, 400);
        menu.aboutTextContainer = Button("AboutText", 500, 300);
        menu.aboutTextContainer.gameObject.SetActive(false);
        menu.helpTextContainer = Button("HelpText", 500, 300);
        menu.helpTextContainer.gameObject.SetActive(false);
        menu.mail = Button("Mail", 600, 60);
        menu.www = Button("Www", 670, 60);
        menu.rate = Button("Rate", 740, 60);
        menu.facebook = Button("Facebook", 810, 60);
    }

    static void Page()
    {
        Camera();
        page = new GameObject("Interface").AddComponent<BookInterface>();
        page.settings = Button("Settings", 50, 700);
        page.next = Button("Next", 980, 384);
        page.previous = Button("Previous", 40, 384);
        page.greenIcon = Hidden("Green");
        page.orangeIcon = Hidden("Orange");
        page.nextGreen = new GameObject("NextGreen");
        page.nextOrange = Hidden("NextOrange");
        page.previousGreen = new GameObject("PreviousGreen");
        page.previousOrange = Hidden("PreviousOrange");
    }

    // A narrated page: its text, tappable for CzytamyRazem, and the TextEngine with its clip.
    static void Narrated()
    {
        Page();
        var mesh = Button("Text", 512, 600).gameObject.AddComponent<TextMesh>();
        // Kept inactive while TextEngine's mesh, line height and clip are set, so that whatever it
        // does on activation already sees them.
        var go = Hidden("Narration");
        go.AddComponent<AudioSource>();
        text = go.AddComponent<TextEngine>();
        text.textMesh = mesh;
        text.lineHeight = 20;
        text.narrationClips.Add(new AudioClip("Level1", 20));
        go.SetActive(true);
    }

    /// <summary>
    /// Returns group 1 of the first match in the text mesh, or an empty string when nothing
    /// matches.
    /// </summary>
    static string Match(string pattern)
    {
        return System.Text.RegularExpressions.Regex.Match(text.textMesh.text, pattern).Groups[1].Value;
    }

    static void Print()
    {
        // The stored ints are cast to the enums so that they print by name.
        Console.WriteLine("scene: " + Application.loadedLevelName + "; stored choice: " + (Enums.ChildLevel)Preferences.Instance.GetChildLevel()
            + ", " + (Enums.ReadingPref)Preferences.Instance.GetPlayerReadingPrefs());
    }

    static void Splash()
    {
        Camera();
        var go = new GameObject("Splash");
        // Inactive while its components and fields are added, for the same reason as in Narrated.
        go.SetActive(false);
        go.AddComponent<AudioSource>().clip = new AudioClip("intro", 3);
        var clip = new AnimationClip { name = "splash", length = 3 };
        // At time 3, the clip's end, the event calls SplashEnd on the object's components.
        clip.AddEvent(new AnimationEvent { time = 3, functionName = "SplashEnd" });
        go.AddComponent<Animation>().clip = clip;
        var splash = go.AddComponent<Splash>();
        splash.Obj = new GameObject("Obj");
        splash.Sznur = new GameObject("Sznur");
        splash.skip = Button("Skip", 960, 60);
        go.SetActive(true);
    }

    static void Tap(Component c)
    {
        // The world position is turned into screen pixels through the MainCamera-tagged camera,
        // which is what Host.Tap takes.
        Vector3 s = UnityEngine.Camera.mainCamera.WorldToScreenPoint(c.transform.position);
        Host.Tap(s.x, s.y);
    }

    public static void Main()
    {
        Host.Register("Splash", Splash);
        Host.Register("MainMenu", Menu);
        Host.Register("Level0", Page);
        Host.Register("Level1", Narrated);

        Host.Load("Splash");
        Console.WriteLine("scene: " + Application.loadedLevelName);
        // Frames are stepped until the loaded scene's name is no longer Splash.
        while (Application.loadedLevelName == "Splash")
        {
            Host.Frame();
        }
        Console.WriteLine("after " + Time.time.ToString("0.00") + " s the splash animation ended; scene: " + Application.loadedLevelName);

        // menu is set by the MainMenu builder, so it can be used only from here on.
        Tap(menu.starszak);
        Host.Run(1);
        Console.WriteLine("tapped starszak; its modes shown: " + menu.naviS.activeSelf);
        Tap(menu.sluchajS);
        Host.Run(1);
        Print();
        Tap(page.next);
        Print();
        // The lazy <.*?> removes each tag on its own, so "<color=red>Ala</color> ma" prints as
        // "Ala ma".
        Console.WriteLine("the text:\n" + System.Text.RegularExpressions.Regex.Replace(text.textMesh.text, "<.*?>", ""));
        for (int i = 1; i <= 4; i++)
        {
            Host.Run(1);
            // Captures the word between the first color tag and its closing tag.
            Console.WriteLine("narration at " + i + " s: lit word \"" + Match("<color=[^>]*>(.*?)</color>") + "\"");
        }
    }
}
