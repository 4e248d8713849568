/*
 * Checks the splash screen. The constructor registers BuildSplash for level "Splash" and loads it,
 * so each test starts on a freshly built splash with its sound, animation, rope, hanging object
 * and skip button.
 */
using UnityEngine;
using Xunit;

public class SplashTests : HostTest
{
    private GameObject splash, obj, sznur;
    private BrodcastCollider skip;

    private void BuildSplash()
    {
        MainCamera();
        splash = new GameObject("Splash");
        // The object stays inactive while Splash gets Obj, Sznur and skip, and is activated only
        // after, so the component wakes with them already set.
        splash.SetActive(false);
        Sound(splash, 5);
        splash.AddComponent<Animation>().clip = Clip("splash", 4, "SplashEnd", 4);
        sznur = Obj("Sznur", 500, 600);
        obj = Obj("Obj", 500, 400);
        skip = Button("Skip", 900, 60);
        splash.AddComponent<Splash>();
        splash.GetComponent<Splash>().Obj = obj;
        splash.GetComponent<Splash>().Sznur = sznur;
        splash.GetComponent<Splash>().skip = skip;
        splash.SetActive(true);
    }

    public SplashTests()
    {
        Host.Register("Splash", BuildSplash);
        Host.Load("Splash");
    }

    [Fact]
    public void TapOnSkipLoadsMainMenu()
    {
        Host.Frame();
        Tap(skip);
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void AnimationEndLoadsMainMenuAndObjectHangsFromTheRope()
    {
        // At 1.7 s moving the rope leaves Obj at y 400. By 1.9 s Obj follows the rope's shift of
        // (10, -100) to (510, 300), and the level changes only after the 4 s SplashEnd mark.
        Host.Run(1.7f);
        sznur.transform.position += new Vector3(0, 50, 0);
        Assert.Equal(400, obj.transform.position.y);
        Host.Run(0.2f);
        sznur.transform.position += new Vector3(10, -100, 0);
        Assert.Equal(new Vector3(510, 300, 0), obj.transform.position);
        Assert.Equal("Splash", Application.loadedLevelName);
        Host.Run(2.2f);
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }
}
