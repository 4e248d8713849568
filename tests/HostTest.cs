using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: a fresh engine with a main camera that maps screen pixels one to one onto
/// world x and y, and helpers that build a scene's objects and tap them as a player would.
/// </summary>
public abstract class HostTest : IDisposable
{
    protected HostTest()
    {
        Host.Reset();
    }

    public void Dispose()
    {
        Host.Reset();
    }

    protected static Camera MainCamera(string name = "Main Camera")
    {
        var go = new GameObject(name) { tag = "MainCamera" };
        go.transform.position = new Vector3(Screen.width / 2f, Screen.height / 2f, -1000);
        return go.AddComponent<Camera>();
    }

    protected static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>A tappable object: a BrodcastCollider on a square box.</summary>
    protected static BrodcastCollider Button(string name, float x, float y, float size = 40, GameObject parent = null)
    {
        var b = Obj(name, x, y, parent).AddComponent<BrodcastCollider>();
        b.GetComponent<BoxCollider>().size = new Vector3(size, size, 1);
        return b;
    }

    /// <summary>Adds a component whose fields are set before its Awake runs, as a scene file does.</summary>
    protected static T Scripted<T>(GameObject go, Action<T> setup) where T : Component
    {
        bool was = go.activeSelf;
        go.SetActive(false);
        T c = go.AddComponent<T>();
        setup(c);
        go.SetActive(was);
        return c;
    }

    protected static Vector3 ScreenOf(Component c)
    {
        return Camera.mainCamera.WorldToScreenPoint(c.transform.position);
    }

    protected static void Tap(Component c)
    {
        Vector3 s = ScreenOf(c);
        Host.Tap(s.x, s.y);
    }

    protected static void Press(Component c)
    {
        Vector3 s = ScreenOf(c);
        Host.Press(s.x, s.y);
        Host.Frame();
    }

    protected static void Release()
    {
        Host.Release();
        Host.Frame();
    }

    protected static AudioSource Sound(GameObject go, float length)
    {
        var a = go.AddComponent<AudioSource>();
        a.clip = new AudioClip(go.name + "Sound", length);
        return a;
    }

    protected static AnimationClip Clip(string name, float length, string eventName = null, float eventTime = 0)
    {
        var clip = new AnimationClip { name = name, length = length };
        if (eventName != null) clip.AddEvent(new AnimationEvent { time = eventTime, functionName = eventName });
        return clip;
    }
}
