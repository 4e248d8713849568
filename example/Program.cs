using System;
using UnityEngine;

/// <summary>
/// The start: plays the host's part, as Unity's player would with the scene files. Each builder
/// makes a scene's objects with the project's own components; the program loads the first scene,
/// runs frames, taps and prints what the code did.
/// </summary>
public static class Program
{
    static GameObject Camera()
    {
        var go = new GameObject("Main Camera") { tag = "MainCamera" };
        go.transform.position = new Vector3(Screen.width / 2f, Screen.height / 2f, -1000);
        go.AddComponent<Camera>();
        return go;
    }

    static BrodcastCollider Button(string name, float x, float y)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0);
        var b = go.AddComponent<BrodcastCollider>();
        b.GetComponent<BoxCollider>().size = new Vector3(60, 60, 1);
        return b;
    }

    static void Splash()
    {
        Camera();
        var go = new GameObject("Splash");
        go.SetActive(false);
        go.AddComponent<AudioSource>().clip = new AudioClip("intro", 3);
        var clip = new AnimationClip { name = "splash", length = 3 };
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
        Vector3 s = UnityEngine.Camera.mainCamera.WorldToScreenPoint(c.transform.position);
        Host.Tap(s.x, s.y);
    }

    public static void Main()
    {
        Host.Register("Splash", Splash);
        Host.Register("MainMenu", () => Camera());

        Host.Load("Splash");
        Console.WriteLine("scene: " + Application.loadedLevelName);
        while (Application.loadedLevelName == "Splash")
        {
            Host.Frame();
        }
        Console.WriteLine("after " + Time.time.ToString("0.00") + " s the splash animation ended; scene: " + Application.loadedLevelName);
    }
}
