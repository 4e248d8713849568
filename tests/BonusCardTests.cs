/*
 * Checks the bonus card scene through the shared test host. The constructor registers
 * BuildBonusCard, so each Host.Load("BonusCard") builds a fresh scene and refills the fields. The
 * tests then read which of the eleven items are active, whether the star emitter plays, where Back
 * leads, and how the reset panel moves and acts. Found bonuses come either from firing
 * BonusComplexEvent on earlier pages or from Preferences, and they outlast each load.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BonusCardTests : HostTest
{
    private GameObject[] items = new GameObject[11];
    private ParticleSystem spark;
    private GameObject panel;
    private BrodcastCollider back, reset, accept, reject;
    private ResetBonusConfirm confirm;

    // As a scene loads: every object is made before any wakes, the emitters before the card.
    private void BuildBonusCard()
    {
        MainCamera();
        var scene = new GameObject("BonusCardScene");
        // While the root is inactive, AddComponent wakes nothing. The final SetActive(true) then
        // wakes objects in the order they were parented, because Activate walks an object's
        // components and then its children in list order. That is why Feedback wakes before Card.
        scene.SetActive(false);
        var feedback = Obj("Feedback", 0, 0, scene).AddComponent<FeedbackEmmiter>();
        var stars = Obj("Stars", 0, 0, scene);
        spark = Obj("Spark", 0, 0, stars).AddComponent<ParticleSystem>();
        feedback.emmiters.Add(stars);
        for (int i = 0; i < items.Length; i++)
        {
            items[i] = Obj("Item" + i, 50 + 80 * i, 300, scene);
        }
        back = Button("Back", 60, 700, 40, scene);
        reset = Button("Reset", 900, 700, 40, scene);
        panel = Obj("Panel", 512, 900, scene);
        accept = Button("Yes", 462, 900, 40, panel);
        reject = Button("No", 562, 900, 40, panel);
        var confirmObj = Obj("Confirm", 0, 0, scene);
        Sound(confirmObj, 1);
        confirm = confirmObj.AddComponent<ResetBonusConfirm>();
        confirm.interfaceContainer = panel;
        confirm.reset = reset;
        confirm.accept = accept;
        confirm.reject = reject;
        var card = Obj("Card", 0, 0, scene).AddComponent<BonusCard>();
        card.items = items;
        card.back = back;
        card.resetAccept = accept;
        scene.SetActive(true);
    }

    public BonusCardTests()
    {
        Host.Register("BonusCard", BuildBonusCard);
    }

    private int[] Shown()
    {
        return Enumerable.Range(0, items.Length).Where(i => items[i].activeSelf).ToArray();
    }

    [Fact]
    public void FoundBonusesShowTheirItemsFireTheEmittersAndBackReturns()
    {
        foreach (string page in new[] { "Level2", "Koncowa" })
        {
            Host.Load(page);
            Obj("Jug").AddComponent<BonusComplexEvent>().FireEvent();
        }
        Preferences.Instance.SetBonusRedirectLevel(5);
        Host.Load("BonusCard");
        Host.Frame();
        // In the other test Level4 shows item 4; here the Level2 and Koncowa pages give items 2
        // and 10.
        Assert.Equal(new[] { 2, 10 }, Shown());
        Assert.True(spark.isPlaying);

        Tap(back);
        Assert.Equal("Level3", Application.loadedLevelName);
    }

    [Fact]
    public void ResetAcceptForgetsTheBonusesAndRejectKeepsThem()
    {
        Preferences.Instance.SetBonusFound("Level4");
        Host.Load("BonusCard");
        Host.Frame();
        Tap(reset);
        Assert.True(confirm.audio.isPlaying);
        Host.Run(0.2f);
        Assert.Equal(536, panel.transform.position.y, 2);
        Tap(reject);
        Host.Run(0.2f);
        Assert.Equal(900, panel.transform.position.y, 2);
        Assert.Equal(new[] { 4 }, Shown());

        Tap(reset);
        Host.Run(0.2f);
        Tap(accept);
        Assert.Empty(Shown());
        // The reload makes a new card and a new spark, so these checks see the cleared state as it
        // is read back at load.
        Host.Load("BonusCard");
        Host.Frame();
        Assert.Empty(Shown());
        Assert.False(spark.isPlaying);
    }
}
