/*
 * Checks TextEngine's narration across reading modes and child levels, and the TextContainer panel
 * that slides the text. Load stores the child level and reading preference in Preferences,
 * registers a builder that creates a camera and one page, loads it and runs a frame. Data builds
 * the matching NarrationData by its type name (level, child level and mode) and calls init. The
 * tests then compare the shown text with it, after Shown turns the raw text into what the page
 * displays and Plain strips colour tags. The narration clips last 30, 30 and 40 s, one per
 * timeline segment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Enums;
using UnityEngine;
using Xunit;

public class TextEngineTests : HostTest
{
    private TextMesh text;
    private TextEngine engine;
    private AudioClip[] clips = { new AudioClip("n0", 30), new AudioClip("n1", 30), new AudioClip("n2", 40) };

    /// <summary>A page's narration: the text (tappable, typed "Text" in the editor) and the TextEngine with its sound.</summary>
    private void Page(GameObject go, GameObject textParent)
    {
        // The text sits at y 700 and is a tappable button, so tapping it can reach the engine; its
        // starting string "Text" is replaced once narration loads.
        text = Button("Text", 300, 700, 100, textParent).gameObject.AddComponent<TextMesh>();
        text.text = "Text";
        go.AddComponent<AudioSource>();
        // lineHeight 20 is the step the panel test uses to work out how far the panel hides.
        engine = Scripted<TextEngine>(go, e => { e.textMesh = text; e.narrationClips.AddRange(clips); e.lineHeight = 20; });
    }

    private void Load(string page, ChildLevel child, ReadingPref pref)
    {
        Preferences.Instance.SetChildLevel((int)child);
        Preferences.Instance.SetPlayerReadingPrefs((int)pref);
        Host.Register(page, () => { MainCamera(); Page(Obj("Page"), null); });
        Host.Load(page);
        Host.Frame();
    }

    private static NarrationData Data(string name)
    {
        // The type is looked up by name in TextEngine's assembly, so a name with no matching class
        // gives null and the cast and init throw.
        var data = (NarrationData)Activator.CreateInstance(typeof(TextEngine).Assembly.GetType(name));
        data.init();
        return data;
    }

    /// <summary>The issue's rule: '*' and '#' read as spaces, a '|' line is an empty line.</summary>
    private static string Shown(string raw) { return raw.Replace("\n|\n", "\n\n").Replace('*', ' ').Replace('#', ' '); }

    /// <summary>
    /// The lazy .*? removes each tag on its own, leaving the words between tags.
    /// </summary>
    private static string Plain(string rich) { return Regex.Replace(rich, "<.*?>", ""); }

    [Theory]
    [InlineData("Level4", ChildLevel.Maluch, "nie", " beeeeee")]
    [InlineData("Level1", ChildLevel.Starszak, "siedziała", "– Kuku, kuku, kuku, kuku...")]
    public void ReadsAPageInEachMode(string page, ChildLevel child, string thirdWord, string childWords)
    {
        string name = page + "_" + child + "_";
        Load(page, child, ReadingPref.Czytaj);
        Host.Run(2);
        // Czytaj shows the whole text at once, with no audio.
        Assert.Equal(Shown(Data(name + "Czytaj").text), text.text);
        Assert.False(engine.audio.isPlaying);

        NarrationData data = Data(name + "Sluchaj");
        Load(page, child, ReadingPref.Sluchaj);
        List<float> times = data.timeline[0];
        // Halfway through the third word's time in segment 0, that word, and only as a whole word,
        // must be wrapped in wordColor.
        Host.Run(times[0] + times[1] + times[2] / 2);
        Assert.Contains("<color=" + engine.wordColor + ">" + thirdWord + "</color>", text.text);
        Assert.Equal(Shown(data.text), Plain(text.text));
        Assert.Equal(clips[0], engine.audio.clip);
        Assert.True(engine.audio.isPlaying);

        data = Data(name + "CzytamyRazem");
        Load(page, child, ReadingPref.CzytamyRazem);
        // After the summed time of every segment plus 1 s, the child's part is expected in
        // childWordColor.
        Host.Run(data.timeline.Values.Sum(l => l.Sum()) + 1);
        Assert.Contains("<color=" + engine.childWordColor + ">" + childWords + "</color>", text.text);
        Assert.Equal(Shown(data.text), Plain(text.text));
        Tap(text);
        // Tapping the text clears the child highlight.
        Assert.DoesNotContain(engine.childWordColor, text.text);
    }

    [Fact]
    public void SluchajGoesOnSegmentAfterSegmentWithItsClipToThePlainText()
    {
        NarrationData data = Data("Level1_Starszak_Sluchaj");
        Load("Level1", ChildLevel.Starszak, ReadingPref.Sluchaj);
        // Halfway into the first word of segment 1, "Dokąd" is highlighted and the second clip is
        // playing, so each segment brings its own clip.
        Host.Run(data.timeline[0].Sum() + data.timeline[1][0] / 2);
        Assert.Contains(">Dokąd</color>", text.text);
        Assert.Equal(clips[1], engine.audio.clip);
        // Once all three segments have run, the highlight is gone and the text equals the plain
        // shown text.
        Host.Run(data.timeline[1].Sum() + data.timeline[2].Sum());
        Assert.Equal(Shown(data.text), text.text);
    }

    [Fact]
    public void APageOrChoiceWithNoNarrationShowsNothing()
    {
        // Level0 has no narration, so the text is cleared to "" instead of keeping its "Text"
        // placeholder, and no audio plays.
        Load("Level0", ChildLevel.Maluch, ReadingPref.Sluchaj);
        Host.Run(1);
        Assert.Equal("", text.text);
        Assert.False(engine.audio.isPlaying);
    }

    /// <summary>Either object may wake first: the panel finds the TextEngine and gets its positions before its Start.</summary>
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void TextPanelHidesAndShowsByTapAndDrag(bool containerFirst)
    {
        BrodcastCollider button = null;
        GameObject arrow = null;
        Preferences.Instance.SetChildLevel((int)ChildLevel.Starszak);
        Preferences.Instance.SetPlayerReadingPrefs((int)ReadingPref.Czytaj);
        Host.Register("Level1", () =>
        {
            MainCamera();
            Obj("Scene").AddComponent<Scene>();
            GameObject root = Obj("Root");
            root.SetActive(false);
            GameObject first = Obj("First", 0, 0, root), second = Obj("Second", 0, 0, root);
            GameObject panel = containerFirst ? first : second;
            // The text goes under the panel object, so moving the panel moves the text too.
            Page(containerFirst ? second : first, panel);
            TextContainer container = panel.AddComponent<TextContainer>();
            container.showHideButton = button = Button("ShowHide", 300, 0);
            button.Drag = true;
            container.showHideDirectionArrow = arrow = Obj("Arrow");
            root.SetActive(true);
        });
        Host.Load("Level1");
        Host.Frame();
        // hide is the text's height (lines × 20); the button starts hide below the text's y of
        // 700.
        float hide = text.text.Split('\n').Length * 20, y = 700 - hide;
        Assert.Equal(y, button.transform.position.y, 3);

        // A tap lifts the button and the text by hide over 0.5 s and flips the arrow's z scale to
        // -1; a second tap reverses all three.
        Tap(button);
        Host.Run(0.5f);
        Assert.Equal(y + hide, button.transform.position.y, 3);
        Assert.Equal(700 + hide, text.transform.position.y, 3);
        Assert.Equal(-1, arrow.transform.localScale.z);
        Tap(button);
        Host.Run(0.5f);
        Assert.Equal(y, button.transform.position.y, 3);
        Assert.Equal(700, text.transform.position.y, 3);
        Assert.Equal(1, arrow.transform.localScale.z);

        // From hidden, dragging the button up to 30 short of the shown position and releasing
        // settles it shown after 0.5 s.
        Press(button);
        Host.Move(300, y + hide - 30);
        Host.Frame();
        Release();
        Host.Run(0.5f);
        Assert.Equal(y + hide, button.transform.position.y, 3);
        // A 10-unit pull down from shown leaves it shown right after release.
        Press(button);
        Host.Move(300, y + hide - 10);
        Host.Frame();
        Release();
        Assert.Equal(y + hide, button.transform.position.y, 3);
    }

    [Fact]
    public void EverySegmentsWordsFitItsTimeline()
    {
        List<Type> types = typeof(TextEngine).Assembly.GetTypes()
            .Where(t => Regex.IsMatch(t.Name, @"^Level\d_\w+_(Sluchaj|CzytamyRazem)$")).ToList();
        // 36 classes match the pattern of level, child level and a Sluchaj or CzytamyRazem mode.
        Assert.Equal(36, types.Count);
        foreach (Type type in types)
        {
            NarrationData data = Data(type.Name);
            var counts = new List<int> { 0 };
            // A '|' line and a word holding '#' each end a segment.
            foreach (string line in data.text.Split('\n'))
                foreach (string word in line.Trim() == "|" ? new[] { "#" } : line.Split(new[] { ' ', '\r' }, StringSplitOptions.RemoveEmptyEntries))
                    if (word.Contains("#")) counts.Add(0); else counts[counts.Count - 1]++;
            // For text "a b#c d" the counts are [1, 1], because the word holding '#' starts a new
            // segment and is not counted; the timeline must have that many segments.
            Assert.Equal(counts.Count, data.timeline.Count);
            for (int k = 0; k < counts.Count; k++)
            {
                int n = data.timeline[k].Count;
                // Each segment needs one time per word; a CzytamyRazem segment may hold one extra.
                Assert.True(n == counts[k] || (type.Name.EndsWith("CzytamyRazem") && n == counts[k] + 1), type.Name + " segment " + k);
            }
        }
    }
}
