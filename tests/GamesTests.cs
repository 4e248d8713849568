/*
 * Drives the games scenes through the test host: a menu interface with a settings slide, an audio
 * switch and scene buttons, a level button that plays a clip before loading, a screen-cut puzzle,
 * a fill-the-gaps board and a find-the-differences game. Builders such as Interface are registered
 * against scene names, so each load runs them again and the fields point at the newest objects.
 * Tests then tap or drag those objects and advance time with Host.Run before asserting positions,
 * active flags, audio and the loaded scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GamesTests : HostTest
{
    /// <summary>
    /// Reassigned every time a registered builder runs, so after a load these hold the newly built
    /// objects, not those of an earlier load.
    /// </summary>
    private GameInterface gi;
    private AudioSource music;
    private GameLevelButton level;
    private TextMesh counter;
    /// <summary>
    /// Filled only by Feedback, one entry in each per call, so particles[i] is the particle system
    /// of prefabs[i]; the last assertion of the differences test depends on that pairing.
    /// </summary>
    private List<GameObject> prefabs = new List<GameObject>();
    private List<ParticleSystem> particles = new List<ParticleSystem>();

    private static GameObject Off(string name, GameObject parent = null)
    {
        var go = Obj(name, 0, 0, parent);
        go.SetActive(false);
        return go;
    }

    private void Interface()
    {
        // Music sits on the main camera with a 60-second clip; the interface's own AudioSource,
        // added next, is the one the level button plays its clip on.
        music = Sound(MainCamera().gameObject, 60);
        gi = Obj("Interface").AddComponent<GameInterface>();
        gi.gameObject.AddComponent<AudioSource>();
        gi.levelInfo = new List<AudioClip> { new AudioClip("l1", 1), new AudioClip("l2", 2), new AudioClip("l3", 1) };
        gi.interfaceContainer = Obj("Panel", 512, 100);
        gi.settings = Button("Settings", 40, 40);
        gi.greenIcon = Off("SettingsGreen");
        gi.mainMenu = Button("Main", 100, 700);
        gi.mainMenuGreen = Off("MainGreen");
        gi.gamesMenu = Button("Games", 200, 700);
        gi.gamesMenuGreen = Off("GamesGreen");
        gi.puzzleGames = Button("Puzzle", 300, 700);
        gi.puzzleGamesGreen = Off("PuzzleGreen");
        gi.diffGames = Button("Diff", 400, 700);
        gi.diffGamesGreen = Off("DiffGreen");
        gi.jigsawGames = Button("Jigsaw", 500, 700);
        gi.jigsawGamesGreen = Off("JigsawGreen");
        gi.audioSwitch = Button("Audio", 600, 700);
        gi.audioSwitchGreen = Off("AudioGreen");
    }

    private void Level(string scene)
    {
        level = Button("Level", 512, 300).gameObject.AddComponent<GameLevelButton>();
        level.gameScene = scene;
    }

    /// <summary>An inactive feedback prefab: a FeedbackEmmiter with one group of one particle system.</summary>
    private GameObject Feedback(GameObject parent)
    {
        var prefab = Off("Feedback", parent);
        var group = Obj("Group", 0, 0, prefab);
        particles.Add(Obj("Particles", 0, 0, group).AddComponent<ParticleSystem>());
        prefab.AddComponent<FeedbackEmmiter>().emmiters.Add(group);
        prefabs.Add(prefab);
        return prefab;
    }

    private static void Drag(Component c, float x, float y)
    {
        // Press and Release each run a frame of their own, and the frame after Move lets the
        // dragged object follow the pointer before it is let go. The target is in screen pixels,
        // which the main camera maps one to one onto world x and y, so world values such as
        // correctPosition can be passed straight in.
        Press(c);
        Host.Move(x, y);
        Host.Frame();
        Release();
    }

    [Fact]
    public void GamesMenuSlidesSettingsSwitchesMusicAndLoadsScenes()
    {
        Host.Register("GameMenu", Interface);
        Host.Load("GameMenu");
        music.Play();
        Host.Frame();
        Tap(gi.settings);
        Host.Run(0.3f);
        Assert.Equal(new Vector3(512, 536, 0), gi.interfaceContainer.transform.position);
        Assert.True(gi.greenIcon.activeSelf);
        Tap(gi.settings);
        Host.Run(0.3f);
        Assert.Equal(new Vector3(512, 100, 0), gi.interfaceContainer.transform.position);
        Assert.False(gi.greenIcon.activeSelf);

        Tap(gi.audioSwitch);
        Assert.Equal((int)AudioGamesSoundtrackState.ON, Preferences.Instance.GetGamesSoundtrackState());
        Assert.True(gi.audioSwitchGreen.activeSelf);
        Assert.False(music.isPlaying);
        Tap(gi.audioSwitch);
        Assert.Equal((int)AudioGamesSoundtrackState.OFF, Preferences.Instance.GetGamesSoundtrackState());
        Assert.False(gi.audioSwitchGreen.activeSelf);
        Assert.True(music.isPlaying);

        // Lambdas rather than the buttons themselves, because each pass reloads GameMenu, which
        // replaces gi; reading gi.mainMenu up front would keep buttons from the first load.
        var buttons = new (Func<BrodcastCollider>, string)[] { (() => gi.mainMenu, "MainMenu"), (() => gi.gamesMenu, "GameMenu"),
            (() => gi.puzzleGames, "PuzzleGames"), (() => gi.diffGames, "DiffGames"), (() => gi.jigsawGames, "JigsawGames") };
        foreach (var (button, scene) in buttons)
        {
            Host.Load("GameMenu");
            Host.Frame();
            Tap(button());
            Assert.Equal(scene, Application.loadedLevelName);
        }
    }

    [Fact]
    public void LevelButtonStopsSoundsPlaysTheLevelClipThenLoadsTheGame()
    {
        Host.Register("PuzzleGames", () => { Interface(); Level("PuzzleGame_2_"); });
        Host.Load("PuzzleGames");
        music.Play();
        Host.Frame();
        Tap(level);
        Assert.False(music.isPlaying);
        // For a scene named PuzzleGame_2_ the test expects levelInfo[1], the 2-second clip.
        Assert.Same(gi.levelInfo[1], gi.audio.clip);
        Assert.True(gi.audio.isPlaying);
        // Worked timing: with a 2-second clip the scene is still PuzzleGames after 1.8 s and
        // PuzzleGame_2_ after 2.1 s, so the load waits roughly for the clip to end.
        Host.Run(1.8f);
        Assert.Equal("PuzzleGames", Application.loadedLevelName);
        Host.Run(0.3f);
        Assert.Equal("PuzzleGame_2_", Application.loadedLevelName);
    }

    [Fact]
    public void ScreenPuzzleCutsTheScreenShufflesSwapsAndEnds()
    {
        Camera cam = MainCamera();
        BrodcastCollider template = Button("Piece", -3000, 0, 1);
        template.Drag = true;
        template.gameObject.AddComponent<PuzzlePiece>();
        template.gameObject.AddComponent<MeshRenderer>();
        GameObject hidden = Obj("Hidden"), excluded = Obj("Excluded");
        // ScreenPuzzle is looked up by name in PuzzlePiece's assembly and its fields are set by
        // reflection, so each name below must match a public instance field exactly; otherwise
        // GetField returns null and SetValue throws.
        Type type = typeof(PuzzlePiece).Assembly.GetType("ScreenPuzzle");
        Component puzzle = Obj("Puzzle").AddComponent(type);
        foreach (var (field, value) in new (string, object)[] { ("rows", 2), ("columns", 3), ("camera", cam), ("puzzlePiece", template.gameObject),
            ("objectsToHide", new[] { hidden }), ("objectsToExclude", new[] { excluded }) })
            type.GetField(field).SetValue(puzzle, value);
        Host.Frame();

        // FindObjectsOfType also returns the template, which carries a PuzzlePiece too, so it is
        // filtered out.
        var pieces = ((PuzzlePiece[])UnityEngine.Object.FindObjectsOfType(typeof(PuzzlePiece))).Where(p => p.gameObject != template.gameObject).ToArray();
        var rects = pieces.Select(p => ((Texture2D)p.renderer.material.mainTexture).readRect).ToArray();
        Assert.Equal(6, rects.Distinct().Count());
        Assert.All(rects, r => Assert.True(r.width == 341 && r.height == 384 && r.x % 341 == 0 && r.y % 384 == 0));
        for (int i = 0; i < pieces.Length; i++)
            Assert.Equal(new Vector3(rects[i].x + 170, rects[i].y + 192, 3000), pieces[i].correctPosition);
        Assert.Contains(pieces, p => p.transform.position != p.correctPosition);
        Assert.False(hidden.activeSelf);
        Assert.True(excluded.activeSelf);

        PuzzlePiece a = pieces.First(p => p.transform.position != p.correctPosition);
        // First throws if no piece stands on a's correct position, so the test relies on the
        // shuffle only moving pieces among the correct positions.
        PuzzlePiece b = pieces.First(p => p.transform.position == a.correctPosition);
        Vector3 aWas = a.transform.position;
        Drag(a, a.correctPosition.x, a.correctPosition.y);
        Assert.Equal(a.correctPosition, a.transform.position);
        Assert.Equal(aWas, b.transform.position);

        PuzzlePiece next;
        // The p && check uses Unity's bool conversion, false once an object is destroyed, so
        // removed pieces are skipped rather than read; the loop ends when no live piece is out of
        // place.
        while ((next = pieces.FirstOrDefault(p => p && p.transform.position != p.correctPosition)) != null)
            Drag(next, next.correctPosition.x, next.correctPosition.y);
        Assert.All(pieces, p => Assert.False(p));
        Assert.True(hidden.activeSelf);
    }

    private FillTheGaps gaps;
    private GameObject win;
    private PuzzlePiece[] pieces;
    private Vector3[] anchors;

    /// <summary>
    /// Builds a three-piece board; for i = 1 that is a piece at 450.3, 15.7 and an anchor at 400,
    /// 500. The frame starts the game and the 0.7 s run lets each piece reach the anchor it was
    /// given.
    /// </summary>
    private void BuildGaps()
    {
        MainCamera();
        Obj("GameFeedback").AddComponent<GameFeedback>();
        // Unlike the differences game, this single feedback prefab is active from the start; its
        // particles are particles[0].
        Feedback(null).SetActive(true);
        gaps = Obj("Gaps").AddComponent<FillTheGaps>();
        Sound(gaps.gameObject, 1);
        gaps.gapPiece = Obj("Gap", -3000, 0);
        gaps.gapPiece.AddComponent<MeshRenderer>();
        win = Off("Win");
        gaps.showOnSuccess = new[] { win };
        pieces = new PuzzlePiece[3];
        anchors = new Vector3[3];
        // Places near y 0, where a settling move's last step misses by a rounding.
        for (int i = 0; i < 3; i++)
        {
            BrodcastCollider piece = Button("Piece" + i, 150.3f + 300 * i, 15.7f, 1);
            piece.transform.localScale = new Vector3(80, 80, 1);
            piece.tag = "puzzlePiece";
            piece.gameObject.AddComponent<MeshRenderer>();
            pieces[i] = piece.gameObject.AddComponent<PuzzlePiece>();
            anchors[i] = new Vector3(100 + 300 * i, 500, 0);
            Obj("Anchor" + i, anchors[i].x, anchors[i].y).tag = "unsolvedPuzzleAnchor";
        }
        Host.Frame();
        Host.Run(0.7f);
    }

    /// <summary>
    /// The tests check hiding through the renderer's enabled flag, not through activeSelf.
    /// </summary>
    private static bool Shown(GameObject go) { return go.renderer.enabled; }

    // The moves' last step may miss by a rounding.
    private static void At(Vector3 expected, Component c) { Assert.True(Vector3.Distance(expected, c.transform.position) < 0.01f); }

    [Fact]
    public void FillTheGapsPlacesSettlesSendsBackWinsAndResets()
    {
        BuildGaps();
        for (int i = 0; i < 3; i++)
            Assert.Equal(new Vector3(150.3f + 300 * i, 15.7f, 50), pieces[i].placeholder.transform.position);
        Assert.All(pieces, p => Assert.True(Shown(p.placeholder) && Shown(p.gameObject)));
        // Ordering by x matches anchors, which were built with rising x; which piece got which
        // anchor is left open.
        Assert.Equal(anchors, pieces.Select(p => p.startingPosition).OrderBy(v => v.x));
        Assert.All(pieces, p => At(p.startingPosition, p));

        // A drop 20 pixels off the correct spot still counts: after 0.6 s the piece has settled
        // there, piece and placeholder are hidden and the board's sound plays, but one piece alone
        // does not win.
        Drag(pieces[0], pieces[0].correctPosition.x + 20, pieces[0].correctPosition.y + 20);
        Host.Run(0.6f);
        At(pieces[0].correctPosition, pieces[0]);
        Assert.False(Shown(pieces[0].gameObject) || Shown(pieces[0].placeholder));
        Assert.True(gaps.audio.isPlaying);
        Assert.False(win.activeSelf);

        Vector3 start = pieces[1].transform.position;
        Drag(pieces[1], 900, 400);
        Host.Run(0.6f);
        At(start, pieces[1]);

        Drag(pieces[1], pieces[1].correctPosition.x, pieces[1].correctPosition.y);
        Drag(pieces[2], pieces[2].correctPosition.x, pieces[2].correctPosition.y);
        // The win appears only after time passes following the last placement, not at the drop
        // itself.
        Assert.False(win.activeSelf);
        Host.Run(0.6f);
        Assert.True(win.activeSelf);
        Assert.True(particles[0].isPlaying);

        gaps.reset();
        Host.Run(0.6f);
        Assert.False(win.activeSelf);
        Assert.All(pieces, p => Assert.True(Shown(p.placeholder) && Shown(p.gameObject) && p.GetComponent<BrodcastCollider>().Drag));
        Assert.All(pieces, p => At(p.startingPosition, p));
    }

    /// <summary>
    /// Builds everything under an inactive root and activates it only at the end, so every
    /// component first wakes with its siblings present and fields such as pairId already set.
    /// Pieces with equal ids form a pair, laid out at x 100 + 100 i.
    /// </summary>
    private DifferencePiece[] BuildDiffGame(params byte[] pairIds)
    {
        MainCamera();
        var root = Off("Scene");
        Feedback(root);
        Feedback(root);
        Obj("Selector", 0, 0, root).AddComponent<GamePrefabSelector>().feedbackPrefab = prefabs.ToList();
        var counterObj = Obj("Counter", 0, 0, root);
        counter = counterObj.AddComponent<TextMesh>();
        counterObj.AddComponent<DifferencesCounter>();
        var game = Obj("Game", 0, 0, root);
        game.AddComponent<FindDifferences>();
        game.AddComponent<GameFeedback>();
        var diffs = pairIds.Select((id, i) =>
        {
            var piece = Button("Diff" + i, 100 + 100 * i, 400, 40, root).gameObject.AddComponent<DifferencePiece>();
            piece.gameObject.AddComponent<MeshRenderer>();
            piece.pairId = id;
            return piece;
        }).ToArray();
        root.SetActive(true);
        Host.Frame();
        return diffs;
    }

    private static float Cutoff(DifferencePiece p) { return p.renderer.material.GetFloat("_Cutoff"); }

    [Fact]
    public void DifferencesCountDownAndTheLastFiresTheChosenFeedback()
    {
        // Ids 0, 0, 1, 1 make two pairs, so the counter starts at 2.
        DifferencePiece[] diffs = BuildDiffGame(0, 0, 1, 1);
        Assert.Equal("2", counter.text);
        Assert.All(diffs, d => Assert.Equal(1, Cutoff(d)));
        Tap(diffs[0]);
        Host.Run(0.5f);
        Assert.Equal("1", counter.text);
        // One tap fades both pieces of pair 0 within 0.5 s; rounding to four places lets a fade
        // that lands near 0.1 still compare equal.
        Assert.Equal(new[] { 0.1f, 0.1f, 1, 1 }, diffs.Select(d => (float)Math.Round(Cutoff(d), 4)));
        Tap(diffs[0]);
        Assert.Equal("1", counter.text);
        Assert.DoesNotContain(particles, p => p.isPlaying);

        Tap(diffs[3]);
        Assert.Equal("0", counter.text);
        // The last pair brings the counter to 0 and switches on exactly one of the two prefabs,
        // and by the index pairing only that prefab's particles play.
        Assert.Single(prefabs, p => p.activeSelf);
        Assert.Equal(prefabs.Select(p => p.activeSelf), particles.Select(p => p.isPlaying));
    }
}
