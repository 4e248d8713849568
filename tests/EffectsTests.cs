/*
 * Builds small scenes by hand with the HostTest helpers and checks the game's effect scripts: tap,
 * hold and swipe reactions with their clips and sounds, the bubble emitter, animation events that
 * drive particle emitters, camera movement and screen-percentage placement, label setup, and the
 * FPS label and debug scene button. Input is queued with Host.Touch, Host.Tap, Host.Axis and
 * Host.Acceleration, and time advances through Host.Frame and Host.Run. Each assertion therefore
 * reads state after a known number of seconds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectsTests : HostTest
{
    private static void At(float x, float y, float z, Component c)
    {
        Assert.True(Vector3.Distance(new Vector3(x, y, z), c.transform.position) < 0.01f, c.transform.position.ToString());
    }

    // The finger rests a frame before lifting, so the last touch has moved no further.
    private static void Swipe(float x, float y, float dx)
    {
        Host.Touch(TouchPhase.Began, x, y, new Vector2(0, 0));
        Host.Frame();
        // The end point differs from the start only in x, by dx, so a negative dx is a leftward
        // swipe.
        Host.Touch(TouchPhase.Ended, x + dx, y, new Vector2(0, 0));
        Host.Frame();
    }

    private static Animation Animated(GameObject go, float length)
    {
        var a = go.AddComponent<Animation>();
        a.clip = Clip(go.name, length);
        return a;
    }

    [Fact]
    public void TapPlaysOnceAndHoldPlaysChildrenUntilRelease()
    {
        MainCamera();
        var lamp = Button("Lamp", 100, 100);
        Animated(lamp.gameObject, 1);
        Sound(lamp.gameObject, 1);
        lamp.gameObject.AddComponent<ComponentsActivateByClick>();
        var tree = Button("Tree", 300, 100);
        var bird = Animated(Obj("Bird", 300, 100, tree.gameObject), 1);
        var nest = Animated(Obj("Nest", 300, 100, tree.gameObject), 1);
        // The nest is deactivated before the first frame, so it never wakes and must stay still
        // when its parent plays its children.
        nest.gameObject.SetActive(false);
        tree.gameObject.AddComponent<ComponentsActivateByClick>().runInChildren = true;
        var tap = Button("Tap", 500, 100);
        var water = Obj("Water", 500, 100, tap.gameObject);
        var flow = Animated(water, 5);
        Sound(water, 5);
        tap.gameObject.AddComponent<ComponentTriggerWhileDrag>();
        Host.Frame();

        Tap(lamp);
        Assert.True(lamp.animation.isPlaying && lamp.audio.isPlaying);
        Host.Run(0.5f);
        // This second tap comes while the 1 s clip still runs. Had it restarted the clip, the clip
        // would play until 1.5 s instead of stopping by 1.0 s.
        Tap(lamp);
        Host.Run(0.5f);
        Assert.False(lamp.animation.isPlaying || lamp.audio.isPlaying);

        Tap(tree);
        Assert.True(bird.isPlaying);
        Assert.False(nest.isPlaying);

        Press(tap);
        Assert.True(flow.isPlaying && water.audio.isPlaying);
        Release();
        Assert.False(water.activeSelf || flow.isPlaying || water.audio.isPlaying);
        Press(tap);
        Assert.True(water.activeSelf && flow.isPlaying);
    }

    [Fact]
    public void SwipePlaysTheClipOfItsDirectionAndShowsTheEventObjects()
    {
        MainCamera();
        var curtain = Obj("Curtain", 300, 300);
        var anim = curtain.AddComponent<Animation>();
        anim.AddClip(Clip("left", 0.5f), "left");
        anim.AddClip(Clip("right", 1), "right");
        Sound(curtain, 0.5f);
        var box = Obj("Box", 300, 300).AddComponent<BoxCollider>();
        // The box is 200 by 100 around (300, 300), so it spans x 200 to 400 and y 250 to 350.
        box.size = new Vector3(200, 100, 1);
        var dust = Obj("Dust");
        var slide = curtain.AddComponent<DirectionalSlide>();
        slide.boxCollider = box;
        slide.eventActivateObject.Add(dust);
        Host.Frame();
        Assert.False(dust.activeSelf);

        Swipe(300, 300, -40);
        Assert.True(anim.isPlaying && curtain.audio.isPlaying && dust.activeSelf);
        // 0.6 s is past the 0.5 s left clip, so the clip and the dust are both done.
        Host.Run(0.6f);
        Assert.False(anim.isPlaying || dust.activeSelf);

        Swipe(300, 300, 40);
        // The right clip lasts 1 s, so it still plays at 0.6 s; 0.5 s more takes it to 1.1 s,
        // which ends it before the next swipe.
        Host.Run(0.6f);
        Assert.True(anim.isPlaying && dust.activeSelf);
        Host.Run(0.5f);

        // This swipe starts at x 500, beyond the box's 400 edge, and ends at 250 inside it; it
        // starts nothing.
        Swipe(500, 300, -250);
        Assert.False(anim.isPlaying || dust.activeSelf);
    }

    // Waits for a bubble that a tap on it would hit first.
    private static BubbleCollider NextBubble()
    {
        while (true)
        {
            Host.Frame();
            foreach (BubbleCollider b in Object.FindObjectsOfType(typeof(BubbleCollider)))
            {
                // Only the nearest hit counts, so a bubble covered by another is skipped until a
                // later frame.
                if (Physics.Raycast(Camera.mainCamera.ScreenPointToRay(ScreenOf(b)), out RaycastHit hit, 5000) && hit.collider == b.collider)
                {
                    return b;
                }
            }
        }
    }

    [Fact]
    public void BubblesComeRisePopWhenTappedAndGoOutOfView()
    {
        MainCamera();
        var bubble = Obj("Bubble", 200, 600);
        bubble.AddComponent<MeshRenderer>();
        Obj("Ball", 200, 600, bubble).AddComponent<MeshRenderer>();
        Obj("Popped", 200, 600, bubble).AddComponent<MeshRenderer>().enabled = false;
        Sound(bubble, 0.3f);
        Obj("Emitter").AddComponent<BubbleEmmiter>().bubble = bubble;
        for (int i = 0; i < 2; i++)
        {
            BubbleCollider b = NextBubble();
            float y = b.transform.position.y;
            MeshRenderer[] parts = b.GetComponentsInChildren<MeshRenderer>();
            // parts[0] is the bubble's own renderer, because the search takes an object's
            // components before its children's. The other two, Ball then Popped, must hang
            // directly under this bubble.
            Assert.All(parts.Skip(1), p => Assert.Same(b.transform, p.transform.parent));
            Tap(b);
            Assert.True(b.transform.position.y > y);
            Assert.True(b.audio.isPlaying);
            Host.Run(0.8f);
            // The bubble is destroyed within 0.8 s of the pop, yet the renderer references kept in
            // parts still show Ball hidden and Popped shown.
            Assert.False(b);
            Assert.True(!parts[1].enabled && parts[2].enabled);
        }

        BubbleCollider last = NextBubble();
        Host.Run(5);
        // An untapped bubble is gone 5 s later, while the emitter keeps others coming.
        Assert.False(last);
        Assert.NotEmpty(Object.FindObjectsOfType(typeof(BubbleCollider)));
    }

    [Fact]
    public void AnimationEventsStartAndStopTheEmitters()
    {
        var chimney = Obj("Chimney");
        var smoke = Obj("Smoke", 0, 0, chimney).AddComponent<ParticleSystem>();
        chimney.AddComponent<EmitterEvent>().particleSystem = new[] { smoke };
        chimney.AddComponent<EmitterEventOnState>().particleSystem = new[] { smoke };
        AnimationClip clip = Clip("puff", 1, "EmmiterStart", 0.2f);
        clip.AddEvent(new AnimationEvent { time = 0.6f, functionName = "EmmiterStop" });
        chimney.AddComponent<Animation>().clip = clip;
        chimney.animation.Play();

        // The events sit at 0.2 s and 0.6 s. At 0.3 s only the start has fired; by 0.7 s the stop
        // has fired too.
        Host.Run(0.3f);
        Assert.True(smoke.isPlaying);
        Host.Run(0.4f);
        Assert.False(smoke.isPlaying);
    }

    [Fact]
    public void CamerasFollowArrowsAndTiltWithinLimitsAndPlaceByPercent()
    {
        MainCamera("InterfaceCamera");
        var page = Obj("PageCamera", 512, 384).AddComponent<CameraMove>();
        var tilted = Obj("TiltCamera", 512, 384);
        tilted.transform.position += new Vector3(0, 0, -500);
        var tilt = tilted.AddComponent<CameraTest>();
        var home = Scripted<DynamicPositioning>(Obj("Home"), d => { d.leftPosition = 10; d.rightPosition = 30; d.topPosition = 25; });
        var help = Scripted<DynamicPositioning>(Obj("Help"), d => { d.rightPosition = 30; d.heightCenter = true; });
        // Worked numbers: 102.4 is 10% of a 1024-wide screen, and 576 is 768 less 25% of 768.
        // 716.8 is 1024 less 30%, and 384 is the centre of the height.
        At(102.4f, 576, 0, home);
        At(716.8f, 384, 0, help);

        Host.Axis("Horizontal", 1);
        Host.Axis("Vertical", -1);
        Host.Acceleration(new Vector3(1, 1, 0));
        Host.Frame();
        // One frame of full axis input moved the page camera 25 right and 25 down from (512, 384).
        // In the same frame the acceleration moved the tilt camera 4 along both x and y.
        At(537, 359, 0, page);
        At(516, 388, -500, tilt);

        Host.Tap(10, 10);
        Host.Run(0.2f);
        Host.Tap(10, 10);
        Host.Run(0.36f);
        At(516, 388, -500, tilt);
        Host.Run(1);
        At(562, 464, -500, tilt);
    }

    [Fact]
    public void LabelsAreLookedUpAndKeptWhenUnknown()
    {
        var known = Obj("Title");
        Obj("Text", 0, 0, known).AddComponent<TextMesh>().text = "Czytaj";
        // Title's label sits in a child object and Other's on the object itself, so both places
        // are covered.
        known.AddComponent<TextMeshInitializer>();
        var unknown = Obj("Other");
        unknown.AddComponent<TextMesh>().text = "Nieznany";
        unknown.AddComponent<TextMeshInitializer>();
        Host.Frame();
        Assert.Equal("Czytaj", known.GetComponentInChildren<TextMesh>().text);
        Assert.Equal("Nieznany", unknown.GetComponent<TextMesh>().text);
    }

    [Fact]
    public void FpsIsShownAndTheDebugButtonLoadsTheNextSceneWrappingAfter8()
    {
        Obj("Fps").AddComponent<FPSbenchmark>();
        Host.Run(1);
        Assert.Contains("FPS: 50.00", Host.Labels);

        Host.Register("Level5", () => Obj("Debug").AddComponent<onguitest>());
        Host.Register("Level6", () => Obj("Debug").AddComponent<onguitest>());
        Host.Load("Level5");
        // The Level6 builder adds its own debug script, so the second tap reaches the newly loaded
        // one and goes on to Splash.
        Host.Tap(30, Screen.height - 85);
        Assert.Equal("Level6", Application.loadedLevelName);
        Host.Tap(30, Screen.height - 85);
        Assert.Equal("Splash", Application.loadedLevelName);
    }
}
