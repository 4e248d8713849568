/*
 * Drives each story page's interactive objects through HostTest's simulated host and checks what
 * becomes visible. Each test builds a small scene by hand. Page loads a level and puts a Scene and
 * a targets collector on one object. The test then adds buttons, draggable objects, trigger zones,
 * animations and sounds, and wires them into the event script under test. Every page test runs a
 * Host.Frame after setup and before any input, then taps, presses, moves and releases while
 * advancing time with Frame or Run. Bonus reads the shared Preferences, so a test can check that
 * the page's bonus was recorded.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PageTests : HostTest
{
    /// <summary>A loaded page as its scene file joins it: a camera, the Scene and its TargetsCollector.</summary>
    private static T Page<T>(string level) where T : Component
    {
        Host.Load(level);
        MainCamera();
        GameObject go = Obj("Scene");
        go.AddComponent<Scene>();
        return go.AddComponent<T>();
    }

    private static void Page(string level)
    {
        // Pages whose test sets no collector fields still get a collector, and they all get
        // TargetsCollectorScene10 whatever the level.
        Page<TargetsCollectorScene10>(level);
    }

    private static GameObject Zone(string name, float x, float y, float size = 80)
    {
        GameObject go = Obj(name, x, y);
        BoxCollider box = go.AddComponent<BoxCollider>();
        // A depth of 1 keeps the box flat; with the default size 80 the zone reaches 40 units
        // either side of (x, y), so a drop at its centre is inside.
        box.size = new Vector3(size, size, 1);
        // As a trigger the box reports overlap without pushing a dragged object away.
        box.isTrigger = true;
        return go;
    }

    private static BrodcastCollider Draggable(string name, float x, float y)
    {
        BrodcastCollider b = Button(name, x, y);
        // With Drag set, Press followed by Host.Move carries the object with the pointer, which
        // the position asserts in the drag tests depend on.
        b.Drag = true;
        return b;
    }

    /// <summary>Presses on c and drags it to (x, y), with a frame after for the triggers.</summary>
    private static void DragTo(Component c, float x, float y)
    {
        Press(c);
        Host.Move(x, y);
        Host.Frame();
        Host.Frame();
    }

    private static Animation Anim(GameObject go, params AnimationClip[] clips)
    {
        Animation a = go.AddComponent<Animation>();
        foreach (AnimationClip clip in clips)
        {
            // Each clip is registered under its own name, so a script can start it by that name
            // rather than by reference.
            a.AddClip(clip, clip.name);
        }
        return a;
    }

    private static bool Bonus(string level)
    {
        // Bonus state is kept in Preferences, not on the page objects, which is why it is queried
        // by level name.
        return Preferences.Instance.IsBonusFound(level);
    }

    [Fact]
    public void Job1_TappingSwitchesTargetsAndChainedOnes_DraggedObjectReturns()
    {
        TargetsCollectorScene1 collector = Page<TargetsCollectorScene1>("Level1");
        BrodcastCollider lamp = Button("lampaCollider", 200, 200), kot = Button("kotCollider", 400, 200);
        BrodcastCollider owca = Draggable("owca", 600, 200);
        GameObject lit = Obj("lit"), unlit = Obj("unlit"), kotOn = Obj("kotOn");
        // Only the first lampa target starts active, so a tap on the lamp should swap the pair:
        // lit off, unlit on.
        unlit.SetActive(false);
        collector.lampa = new[] { lit, unlit };
        collector.kot = new[] { kotOn };
        // Listing the lamp in the cat's SimpleObjectEvent chains the two: tapping only the lamp is
        // expected to switch kotOn off as well.
        kot.gameObject.AddComponent<SimpleObjectEvent>().eventObjects.Add(lamp);
        Host.Frame();
        Tap(lamp);
        Assert.False(lit.activeSelf);
        Assert.True(unlit.activeSelf);
        Assert.False(kotOn.activeSelf);
        // The sheep is dragged 100 right and 100 up; after release it must be back at its start
        // (600, 200).
        DragTo(owca, 700, 300);
        Release();
        Assert.Equal(new Vector3(600, 200, 0), owca.transform.position);
    }

    [Fact]
    public void Job2_LampsOffDarkenTheBoxAndShowTheSwitch_TheSwitchLightsThemAgain()
    {
        TargetsCollectorScene9 collector = Page<TargetsCollectorScene9>("Level6");
        BrodcastCollider kontakt = Button("kontakt", 900, 100);
        // The lamps come back only after the 0.5 s given here: right after the switch is tapped
        // lit[0] is still off, and after Run(0.5f) both are on.
        Sound(kontakt.gameObject, 0.5f);
        GameObject box = Obj("FadeBox");
        box.AddComponent<MeshRenderer>().material.color = new Color(0, 0, 0, 0);
        box.AddComponent<BonusComplexEvent>();
        // fadeElements is 2, one per lamp: each lamp turned off adds 0.9 / 2 = 0.45 to the box's
        // alpha, and the switch and eyes appear only at the second one.
        Scripted<FadeBox>(box, f => { f.kontakt = kontakt; f.fadeElements = 2; });
        GameObject eyes = Obj("eyes");
        eyes.AddComponent<FadeBoxEyeBlinkListener>();
        BrodcastCollider[] lamps = { Button("plomienLCollider", 200, 300), Button("plomienRCollider", 400, 300) };
        GameObject[] lit = { Obj("litL"), Obj("litR") }, unlit = { Obj("unlitL"), Obj("unlitR") };
        for (int i = 0; i < 2; i++)
        {
            lamps[i].gameObject.AddComponent<FadeBoxEventListener>();
            lit[i].AddComponent<FadeEvent>();
            // The unlit FadeEvent gets state true and the lit one keeps the default; each pair
            // then goes to the collector as {lit, unlit}, the same order as in Job1.
            unlit[i].AddComponent<FadeEvent>().state = true;
            unlit[i].SetActive(false);
        }
        collector.plomienL = new[] { lit[0], unlit[0] };
        collector.plomienR = new[] { lit[1], unlit[1] };
        Host.Frame();
        Assert.False(kontakt.gameObject.activeSelf);
        Assert.False(eyes.activeSelf);
        Tap(lamps[0]);
        Assert.Equal(0.45f, box.renderer.material.color.a);
        Assert.False(kontakt.gameObject.activeSelf);
        Tap(lamps[1]);
        Assert.Equal(0.9f, box.renderer.material.color.a);
        Assert.True(kontakt.gameObject.activeSelf && eyes.activeSelf && Bonus("Level6"));
        Tap(kontakt);
        Assert.True(kontakt.audio.isPlaying);
        Assert.False(lit[0].activeSelf);
        Host.Run(0.5f);
        Assert.True(lit[0].activeSelf && lit[1].activeSelf);
        Assert.Equal(0f, box.renderer.material.color.a);
        Assert.False(kontakt.gameObject.activeSelf || eyes.activeSelf);
    }

    [Fact]
    public void Job3_AnObjectInTheTriggerTipsBothJugsAndMarksTheBonus()
    {
        Page("Level7");
        GameObject jug = Obj("dzbanek"), jug7 = Obj("dzbanek7"), state = Obj("state"), state7 = Obj("state7");
        state.SetActive(false);
        state7.SetActive(false);
        GameObject zone = Zone("zone", 500, 300);
        // Two scripts on one trigger zone each tilt their own jug and show their own state object;
        // the expected tilts are +45 and -45 degrees about z.
        Scripted<DzbanekEvent>(zone, d => { d.dzbanek = jug; d.eventState = state; });
        Scripted<Dzbanek7Event>(zone, d => { d.dzbanek = jug7; d.eventState = state7; });
        zone.AddComponent<BonusComplexEvent>();
        BrodcastCollider kwiat = Draggable("kwiat", 200, 300);
        Host.Frame();
        DragTo(kwiat, 500, 300);
        Assert.Equal(Quaternion.Euler(0, 0, 45), jug.transform.rotation);
        Assert.Equal(Quaternion.Euler(0, 0, -45), jug7.transform.rotation);
        Assert.True(state.activeSelf && state7.activeSelf && Bonus("Level7"));
        // After release and one frame both jugs are back at identity rotation and both states
        // hidden.
        Release();
        Host.Frame();
        Assert.Equal(Quaternion.identity, jug.transform.rotation);
        Assert.Equal(Quaternion.identity, jug7.transform.rotation);
        Assert.False(state.activeSelf || state7.activeSelf);
    }

    [Fact]
    public void Job4_HerbsToggleTheLidAndInThePotSwapStatesAndMarkTheBonus()
    {
        Page("Level7");
        GameObject onEnter = Obj("onEnter"), onExit = Obj("onExit"), closed = Obj("closed"), open = Obj("open");
        onExit.SetActive(false);
        open.SetActive(false);
        // Both clips last 5 s; the feedback starts on first, and the pot is expected to switch it
        // to second while the herbs are inside, then back to first, stopped, once they leave.
        AnimationClip first = Clip("first", 5), second = Clip("second", 5);
        GameObject feedback = Obj("feedback");
        Animation anim = feedback.AddComponent<Animation>();
        anim.clip = first;
        BrodcastCollider ziele = Draggable("ziele", 200, 300);
        GameObject garnek = Zone("garnek", 500, 300);
        Scripted<GarnekEvent>(garnek, g =>
        {
            g.eventStateOnEnter = onEnter; g.eventStateOnExit = onExit; g.ziele = ziele.gameObject;
            g.zielePokrywkaClosed = closed; g.zielePokrywkaOpen = open; g.eventFeedback = feedback; g.second = second;
        });
        garnek.AddComponent<BonusComplexEvent>();
        Host.Frame();
        DragTo(ziele, 500, 300);
        // While the herbs are held in the pot the lid is open and the states are swapped, but the
        // bonus is recorded only on release.
        Assert.True(open.activeSelf && !closed.activeSelf);
        Assert.True(onExit.activeSelf && !onEnter.activeSelf);
        Assert.True(anim.clip == second && anim.isPlaying);
        Assert.False(Bonus("Level7"));
        Release();
        Assert.True(Bonus("Level7"));
        // The lid closes at the moment of release, while the enter/exit states and the clip change
        // need one more frame.
        Assert.True(closed.activeSelf && !open.activeSelf);
        Host.Frame();
        Assert.True(onEnter.activeSelf && !onExit.activeSelf);
        Assert.True(anim.clip == first && !anim.isPlaying);
    }

    [Fact]
    public void Job5_PressTiltsTheDryer_ReleaseRestoresIt_EnteringDropsTheHairpinOncePer10s()
    {
        Page("Level2");
        BrodcastCollider suszarka = Draggable("suszarka", 200, 300);
        Animation restart = suszarka.gameObject.AddComponent<Animation>();
        restart.clip = Clip("restart", 1);
        GameObject spinkaGo = Obj("spinka"), state = Obj("state");
        state.SetActive(false);
        Animation spinka = Anim(spinkaGo, Clip("spinkaFall", 0.5f), Clip("spinkaBack", 0.5f));
        spinka.enabled = false;
        GameObject zone = Zone("glowa", 600, 300);
        Sound(zone, 5);
        Scripted<SuszarkaEvent>(zone, s => { s.suszarka = suszarka; s.spinka = spinka; s.eventStateOnClick = state; });
        zone.AddComponent<BonusComplexEvent>();
        Host.Frame();
        // Pressing the dryer, before any move, tilts it to -160 degrees, mirrors it with x scale
        // -1, shows the state object and starts the zone's 5 s sound.
        Press(suszarka);
        Assert.Equal(Quaternion.Euler(0, 0, -160), suszarka.transform.rotation);
        Assert.Equal(new Vector3(-1, 1, 1), suszarka.transform.localScale);
        Assert.True(state.activeSelf && zone.audio.isPlaying);
        // Two frames at the zone centre (600, 300) let the trigger register the entry; the
        // hairpin's Animation, disabled at setup, must then be enabled and playing.
        Host.Move(600, 300);
        Host.Frame();
        Host.Frame();
        Assert.True(spinka.enabled && spinka.isPlaying && Bonus("Level2"));
        // On release the state hides, the sound stops and the dryer's collider is switched off;
        // 0.2 s later the restart clip plays and the collider is back.
        Release();
        Assert.False(state.activeSelf || zone.audio.isPlaying || suszarka.collider.enabled);
        Host.Run(0.2f);
        Assert.True(restart.isPlaying && suszarka.collider.enabled);
        Host.Run(1);
        // A further second, past the 0.5 s hairpin clips, finds the hairpin Animation disabled
        // again.
        Assert.False(spinka.enabled);
        // A second entry about 1.2 s after the first plays no hairpin, because it falls inside the
        // 10 s window.
        DragTo(suszarka, 600, 300);
        Assert.False(spinka.isPlaying);
        Release();
        // Run(9) brings the time since the first entry to just over 10 s, and another entry a
        // second later plays the hairpin again.
        Host.Run(9);
        Assert.True(spinka.isPlaying);
        Host.Run(1);
        DragTo(suszarka, 600, 300);
        Assert.True(spinka.isPlaying);
    }

    [Fact]
    public void Job6_DraggingOneConeMovesTheOtherMirroredInTheBand_ReleaseSetsClamps()
    {
        Page("Level5");
        BrodcastCollider l = Draggable("szyszkaL", 300, 620), p = Draggable("szyszkaP", 400, 621);
        // l may go 36 one way and 37 the other, p the reverse, so both cones share one band of y
        // from 584 to 657 (620 - 36 and 621 + 36).
        l.ClampYmin = p.ClampYmax = 36;
        l.ClampYmax = p.ClampYmin = 37;
        Scripted<SzyszkiEvent>(Obj("szyszki"), s => { s.szyszkaL = l; s.szyszkaP = p; });
        Host.Frame();
        // Dragging l from 620 down to 600 moves p 20 the other way, from 621 to 641.
        DragTo(l, 300, 600);
        Assert.Equal(641, p.transform.position.y);
        Host.Move(300, 400);
        Host.Frame();
        Host.Frame();
        // Asking for y 400 stops l at 584, the bottom of the band, and pushes p to 657, its top.
        Assert.Equal(584, l.transform.position.y);
        Assert.Equal(657, p.transform.position.y);
        Host.Move(300, 610);
        Host.Frame();
        Release();
        // Released at 610, l stays there and p sits at 631, 10 above its start.
        Assert.Equal(new Vector3(300, 610, 0), l.transform.position);
        Assert.Equal(631, p.transform.position.y);
        // The clamps shift by that 10 (l gets 36 - 10 = 26 and 37 + 10 = 47, p the mirror) so that
        // 610 - 26 and 631 - 47 are still 584 and both tops are still 657.
        Assert.Equal(new[] { 26f, 47f, 47f, 26f }, new[] { l.ClampYmin, l.ClampYmax, p.ClampYmin, p.ClampYmax });
    }

    [Fact]
    public void Job7_TouchingTheSpiderStopsItAndPullsItBack()
    {
        Page("Level8");
        GameObject spider = Obj("pajak", 500, 500);
        // The 100 s hang clip is long enough to still be playing at every assert unless something
        // stops it.
        spider.AddComponent<Animation>().clip = Clip("hang", 100);
        SpiderEvent ev = spider.AddComponent<SpiderEvent>();
        BrodcastCollider click = ev.objectClick = Button("pajakCollider", 500, 500);
        Host.Frame();
        Assert.True(spider.animation.isPlaying);
        Press(click);
        // The spider is moved to y 380 while pressed; one frame later it must be between 381 and
        // 400, heading back toward 500 with its animation stopped, and 1.1 s later exactly at 500
        // with the animation resumed.
        spider.transform.position = new Vector3(500, 380, 0);
        Host.Frame();
        Assert.InRange(spider.transform.position.y, 381, 400);
        Assert.False(spider.animation.isPlaying);
        Host.Run(1.1f);
        Assert.True(spider.transform.position == new Vector3(500, 500, 0) && spider.animation.isPlaying);
    }

    [Fact]
    public void Job8_TheMouseCatchesTheCheeseEatsItAndItIsBack7sLater()
    {
        Page("Level3");
        BrodcastCollider cheese = Draggable("ser", 200, 200);
        cheese.gameObject.AddComponent<MeshRenderer>();
        GameObject zone = Zone("myszZone", 600, 200);
        // The drop zone reports only its own source, which here is the cheese.
        zone.AddComponent<DragNdrop>().source = cheese;
        GameObject mysz = Obj("mysz", 700, 400);
        Sound(mysz, 1);
        Animation eat = mysz.AddComponent<Animation>();
        // The eat clip lasts 1 s, and the cheese is expected to vanish at 0.5 s, the time given
        // with CheeseEvent.
        eat.clip = Clip("jedzenie", 1, "CheeseEvent", 0.5f);
        Scripted<MouseEvent>(mysz, m => { m.cheese = cheese.gameObject; m.cheeseDone = eat; });
        Host.Frame();
        DragTo(cheese, 600, 200);
        Assert.True(eat.isPlaying && mysz.audio.isPlaying);
        Assert.False(cheese.collider.enabled);
        Release();
        // After release, at 0.5 s the cheese is hidden; at 0.5 + 6.9 = 7.4 s it is still hidden,
        // and at 7.6 s it is back, about 7 s after being eaten.
        Host.Run(0.5f);
        Assert.False(cheese.gameObject.activeSelf);
        Host.Run(6.9f);
        Assert.False(cheese.gameObject.activeSelf);
        Host.Run(0.2f);
        Assert.True(cheese.gameObject.activeSelf && cheese.collider.enabled && cheese.renderer.enabled);
        // It returns with collider and renderer enabled, at its start (200, 200) rather than where
        // it was eaten.
        Assert.Equal(new Vector3(200, 200, 0), cheese.transform.position);
    }

    [Fact]
    public void Job9_ThePhoneInTheZoneDipsTheHandAndTheSheep_ABonusStartReturnsTheHand()
    {
        Page("Level4");
        BrodcastCollider phone = Draggable("telefon", 200, 200);
        Scripted<DragNdrop>(Zone("wanna", 600, 200), d => d.source = phone);
        GameObject reka = Obj("reka"), owca = Obj("owca"), mouth = Obj("mouth"), eyes = Obj("eyes");
        eyes.SetActive(false);
        // The dip clip lasts 0.6 s with SheepStateListener at 0.5 s; by 0.6 s the sheep animation
        // plays, the eyes show, the mouth hides and the hand has stopped.
        Animation hand = Anim(reka, Clip("owcaRekaTelefon", 0.6f, "SheepStateListener", 0.5f), Clip("owcaRekaTelefonPowrot", 2));
        Animation sheep = Anim(owca, Clip("owcaZanurzenie", 1), Clip("owcaWynurzenie", 1));
        Scripted<SheepBath>(reka, s => { s.handPhone = hand; s.sheepState = sheep; s.sheepMouth = mouth; s.sheepEyes = eyes; });
        BrodcastCollider bonus = Button("bonus", 900, 700);
        bonus.gameObject.AddComponent<Animation>().clip = Clip("bonus", 3);
        Sound(bonus.gameObject, 3);
        bonus.gameObject.AddComponent<BonusButton>();
        Host.Frame();
        DragTo(phone, 600, 200);
        Assert.True(hand.isPlaying);
        Host.Run(0.6f);
        Assert.True(sheep.isPlaying && eyes.activeSelf && !mouth.activeSelf);
        Assert.False(hand.isPlaying);
        // Releasing the phone plays the hand's 2 s return clip, which has ended by 2.1 s.
        Release();
        Host.Frame();
        Assert.True(hand.isPlaying);
        Host.Run(2.1f);
        Assert.False(hand.isPlaying);
        // A tap on the bonus button starts the hand again, together with the button's own
        // animation and sound.
        Tap(bonus);
        Assert.True(hand.isPlaying && bonus.animation.isPlaying && bonus.audio.isPlaying);
    }

    [Fact]
    public void Job10_LettingTheTowelGoPlaysTheListedAnimations()
    {
        Page("Level4");
        BrodcastCollider recznik = Draggable("recznik", 300, 300);
        recznik.gameObject.AddComponent<OwcaRecznik>();
        GameObject towel = Obj("OK_4_recznik.png"), glowa = Obj("glowa");
        Animation towelAnim = Anim(towel, Clip("level4TowelUp", 1));
        glowa.AddComponent<Animation>().clip = Clip("shake", 1);
        // SheepStand lists the towel and the head; both must stay still while the towel is dragged
        // and play only once it is let go.
        Obj("owca").AddComponent<SheepStand>().animationToPlay = new[] { towel, glowa };
        Host.Frame();
        DragTo(recznik, 400, 300);
        Assert.False(towelAnim.isPlaying || glowa.animation.isPlaying);
        Release();
        Assert.True(towelAnim.isPlaying && glowa.animation.isPlaying);
    }

    [Fact]
    public void DelegatesAreAddedOncePerCollider_OnlyKeysSwitch_TheEventFollowsTheSwitch()
    {
        MainCamera();
        Scene scene = Obj("Scene").AddComponent<Scene>();
        BrodcastCollider lamp = Button("lampaCollider", 200, 200), free = Button("free", 600, 200);
        GameObject lit = Obj("lit"), lateTarget = Obj("lateTarget");
        // Only the two keys in targetDictionary switch anything; free has no entry.
        scene.targetDictionary.Add("lampaCollider", new[] { lit });
        scene.targetDictionary.Add("late", new[] { lateTarget });
        var seen = new List<string>();
        scene.OnStateChange += c => seen.Add(c.name + lit.activeSelf + lateTarget.activeSelf);
        // AddDragDelegates runs twice, with late created in between; the single entries in seen
        // show that lamp's handler is not added twice and that late is picked up by the second
        // call.
        scene.AddDragDelegates();
        BrodcastCollider late = Button("late", 400, 200);
        scene.AddDragDelegates();
        Tap(lamp);
        Tap(late);
        Tap(free);
        // Tapping the lamp turns lit off while lateTarget is still on ("lampaColliderFalseTrue"),
        // tapping late turns lateTarget off ("lateFalseFalse"), and free adds nothing, so the
        // event fires after the switch and only for keyed colliders.
        Assert.Equal(new[] { "lampaColliderFalseTrue", "lateFalseFalse" }, seen);
    }

    [Fact]
    public void AnObjectExcludedFromTheReturnStaysWhereDropped()
    {
        MainCamera();
        Scene scene = Obj("Scene").AddComponent<Scene>();
        BrodcastCollider b = Draggable("b", 400, 200);
        scene.AddDragDelegates();
        // Excluding b from the drag return means that after release it stays at the drop point
        // (500, 400) instead of going back to (400, 200).
        scene.ExcludeDragReturnPosition(b);
        DragTo(b, 500, 400);
        Release();
        Assert.Equal(new Vector3(500, 400, 0), b.transform.position);
    }

    [Fact]
    public void DropZoneTellsOnlyOfItsSource()
    {
        MainCamera();
        BrodcastCollider source = Draggable("source", 200, 200), other = Draggable("other", 200, 400);
        // The zone is 200 wide, so (600, 250) is inside it, 50 below its centre.
        GameObject zone = Zone("zone", 600, 300, 200);
        DragNdrop drop = Scripted<DragNdrop>(zone, d => d.source = source);
        var told = new List<bool>();
        drop.SourceInCollider += told.Add;
        Host.Frame();
        DragTo(other, 600, 300);
        Release();
        DragTo(source, 600, 250);
        Release();
        // other's visit to the zone centre adds no report, and the source's drop adds one entry,
        // true.
        Assert.Equal(new[] { true }, told);
    }
}
