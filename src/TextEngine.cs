using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows a page's narration (Level{N}_{ChildLevel}_{ReadingPref}) in its TextMesh and, when it has
/// a timeline, plays it: each segment's clip starts with the segment and its words are lit one by
/// one; the child's words wait for a tap on the text.
/// </summary>
public class TextEngine : MonoBehaviour
{
    private static TextEngine instance;

    /// <summary>
    /// Looked up on the page when asked for before this page's Awake ran.
    /// </summary>
    public static TextEngine Instance
    {
        get
        {
            if (instance == null)
            {
                UnityEngine.Object[] found = FindObjectsOfType(typeof(TextEngine));
                if (found.Length > 0)
                {
                    instance = (TextEngine)found[0];
                }
            }
            return instance;
        }
    }

    public delegate void PositionEventHandler(float position);
    public event PositionEventHandler OnStarszakButtonPosition;
    public event PositionEventHandler OnStarszakHidePosition;

    /// <summary>
    /// The text; a BrodcastCollider on it takes the taps that go on past the child's words.
    /// </summary>
    public TextMesh textMesh;
    public List<AudioClip> narrationClips = new List<AudioClip>();
    public float lineHeight;
    public string wordColor = "#ff0000";
    public string childWordColor = "#0000ff";

    private class Segment
    {
        public List<int> wordStart = new List<int>();
        public List<int> wordEnd = new List<int>();
        // The child's word that ends the segment, or -1.
        public int childStart = -1;
        public int childEnd;
    }

    private NarrationData narration;
    private List<Segment> segments = new List<Segment>();
    private string shown;
    private bool starszak;
    private bool tapped;

    void Awake()
    {
        instance = this;
        Enums.ChildLevel childLevel = (Enums.ChildLevel)Preferences.Instance.GetChildLevel();
        Enums.ReadingPref readingPref = (Enums.ReadingPref)Preferences.Instance.GetPlayerReadingPrefs();
        starszak = childLevel == Enums.ChildLevel.Starszak;
        Type type = Type.GetType(Application.loadedLevelName + "_" + childLevel + "_" + readingPref);
        if (type == null)
        {
            textMesh.text = "";
            return;
        }
        narration = (NarrationData)Activator.CreateInstance(type);
        narration.init();
        ReadText();
        textMesh.text = shown;
        RaiseStarszakPositions();
    }

    /// <summary>
    /// The Starszak positions go out in Awake, before the Start of a component that woke earlier,
    /// and again here for those that woke later and subscribed after it.
    /// </summary>
    void Start()
    {
        if (narration == null)
        {
            return;
        }
        RaiseStarszakPositions();
        if (narration.timeline != null)
        {
            textMesh.GetComponent<BrodcastCollider>().Input += TextInput;
            StartCoroutine(Narrate());
        }
    }

    /// <summary>
    /// Builds the shown text and its segments: '*' and '#' show as spaces, a '|' line as an empty
    /// line and ends a segment; a word (between spaces or line breaks) holding '#' is the child's
    /// and ends a segment too.
    /// </summary>
    private void ReadText()
    {
        string[] lines = narration.text.Split('\n');
        Segment segment = new Segment();
        segments.Add(segment);
        int offset = 0;
        for (int l = 0; l < lines.Length; l++)
        {
            string raw = lines[l];
            if (raw.Trim() == "|")
            {
                raw = lines[l] = "";
                segment = new Segment();
                segments.Add(segment);
            }
            int start = -1;
            for (int i = 0; i <= raw.Length; i++)
            {
                bool space = i == raw.Length || char.IsWhiteSpace(raw[i]);
                if (!space && start < 0)
                {
                    start = i;
                }
                else if (space && start >= 0)
                {
                    if (raw.Substring(start, i - start).Contains("#"))
                    {
                        segment.childStart = offset + start;
                        segment.childEnd = offset + i;
                        segment = new Segment();
                        segments.Add(segment);
                    }
                    else
                    {
                        segment.wordStart.Add(offset + start);
                        segment.wordEnd.Add(offset + i);
                    }
                    start = -1;
                }
            }
            offset += raw.Length + 1;
        }
        shown = string.Join("\n", lines).Replace('*', ' ').Replace('#', ' ');
    }

    /// <summary>
    /// The text hangs down from the TextMesh's y, a line height per line; the button goes just below.
    /// </summary>
    private void RaiseStarszakPositions()
    {
        if (!starszak)
        {
            return;
        }
        float height = shown.Split('\n').Length * lineHeight;
        if (OnStarszakHidePosition != null)
        {
            OnStarszakHidePosition(height);
        }
        if (OnStarszakButtonPosition != null)
        {
            OnStarszakButtonPosition(textMesh.transform.position.y - height);
        }
    }

    private string Lit(int start, int end, string color)
    {
        return shown.Insert(end, "</color>").Insert(start, "<color=" + color + ">");
    }

    private void TextInput(InputPhase inputPhase, BrodcastCollider brodcastCollider)
    {
        if (inputPhase == InputPhase.InputEnded)
        {
            tapped = true;
        }
    }

    /// <summary>
    /// timeline[k] holds the seconds of segment k's words; a value past its words is a pause with
    /// nothing lit. Words are timed from the segment's start, so frames do not add up late.
    /// </summary>
    private IEnumerator Narrate()
    {
        for (int k = 0; k < segments.Count; k++)
        {
            Segment segment = segments[k];
            if (k < narrationClips.Count)
            {
                audio.clip = narrationClips[k];
                audio.Play();
            }
            float start = Time.time;
            float end = 0;
            List<float> times = narration.timeline[k];
            for (int i = 0; i < times.Count; i++)
            {
                textMesh.text = i < segment.wordStart.Count ? Lit(segment.wordStart[i], segment.wordEnd[i], wordColor) : shown;
                end += times[i];
                while (Time.time - start < end)
                {
                    yield return null;
                }
            }
            if (segment.childStart >= 0)
            {
                textMesh.text = Lit(segment.childStart, segment.childEnd, childWordColor);
                tapped = false;
                while (!tapped)
                {
                    yield return null;
                }
            }
        }
        textMesh.text = shown;
    }
}
