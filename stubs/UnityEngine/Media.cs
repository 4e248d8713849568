// Stand-in for the Unity engine (not the engine): animation, sound, particles, materials, text and
// GUI buttons, as timers on the game clock with nothing drawn or heard.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AnimationEvent
    {
        public float time;
        public string functionName;
    }

    public class AnimationClip : Object
    {
        public float length;
        internal List<AnimationEvent> events = new List<AnimationEvent>();
        public void AddEvent(AnimationEvent e) { events.Add(e); }
    }

    public class AnimationState
    {
        public string name;
        public AnimationClip clip;
        public float length { get { return clip.length; } }
    }

    // Plays one clip at a time on the game clock and calls its events on the object by name.
    public class Animation : Behaviour, IEnumerable
    {
        public AnimationClip clip;
        public bool playAutomatically = true;
        List<AnimationState> states = new List<AnimationState>();
        AnimationState current;
        float playTime;

        public bool isPlaying { get { return current != null; } }

        void OnEnable() { if (playAutomatically) Play(); }

        public void AddClip(AnimationClip clip, string name) { states.Add(new AnimationState { name = name, clip = clip }); }

        public bool Play()
        {
            if (clip == null) return false;
            if (!states.Any(s => s.clip == clip)) AddClip(clip, clip.name);
            return Play(states.First(s => s.clip == clip).name);
        }

        public bool Play(string name)
        {
            AnimationState state = states.FirstOrDefault(s => s.name == name);
            if (state == null) return false;
            current = state;
            playTime = -1e-6f;
            return true;
        }

        public void Stop() { current = null; }
        public void Stop(string name) { if (current != null && current.name == name) current = null; }

        internal void Tick(float dt)
        {
            AnimationState state = current;
            if (state == null) return;
            float from = playTime;
            playTime += dt;
            foreach (AnimationEvent e in state.clip.events.ToArray())
                if (e.time > from && e.time <= playTime && current == state) gameObject.SendMessage(e.functionName);
            if (current == state && playTime >= state.length) current = null;
        }

        public IEnumerator GetEnumerator() { return states.ToList().GetEnumerator(); }
    }

    public class AudioClip : Object
    {
        public float length;
        public AudioClip(string name, float length) { this.name = name; this.length = length; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        double startedAt = double.NegativeInfinity;

        public bool isPlaying { get { return clip != null && Engine.time - startedAt < clip.length; } }
        public void Play() { startedAt = Engine.time; }
        public void Stop() { startedAt = double.NegativeInfinity; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Any name gives a new shader here, unlike Unity, which returns null for a shader it
        /// cannot find.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public enum TextureFormat { RGB24 }

    public class Texture2D : Texture
    {
        public Rect readRect;
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; }
        /// <summary>
        /// Only the source rectangle is recorded and no pixels are read, and Apply does nothing,
        /// while Unity copies the screen's pixels into the texture.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { readRect = source; }
        public void Apply() { }
    }

    public class Material : Object
    {
        Dictionary<string, float> floats = new Dictionary<string, float>();
        public Color color = Color.white;
        public Texture mainTexture;
        public Shader shader;

        public Material() { }

        public Material(Material source)
        {
            floats = new Dictionary<string, float>(source.floats);
            color = source.color;
            mainTexture = source.mainTexture;
            shader = source.shader;
        }

        public void SetFloat(string property, float value) { floats[property] = value; }
        public float GetFloat(string property) { return floats.TryGetValue(property, out float v) ? v : 0; }
    }

    public class Renderer : Component
    {
        Material materialValue;
        public bool enabled = true;
        public Material material { get { return materialValue ?? (materialValue = new Material()); } set { materialValue = value; } }
    }

    public class MeshRenderer : Renderer { }

    public class TextMesh : Component
    {
        public string text = "";
    }

    // Immediate-mode buttons: a button is pressed when the pointer goes down inside it this frame.
    public static class GUI
    {
        internal static List<string> labels = new List<string>();

        public static bool Button(Rect position, string text)
        {
            labels.Add(text);
            Vector3 p = Input.mousePosition;
            // True on the frame the pointer goes down inside, unlike Unity, where a button fires
            // when the pointer is released over it after being pressed on it.
            return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(p.x, Screen.height - p.y));
        }
    }
}
