// Stand-in for the Unity engine (not the engine): the player loop that runs frames, messages and
// coroutines, and Host, the part that Unity's player plays for a scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal string name;
        internal IEnumerator routine;
        internal int readyFrame;
        internal double resumeAt;
        internal bool endOfFrame;
    }

    internal static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Behaviour> behaviours = new List<Behaviour>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<Object> destroyQueue = new List<Object>();
        internal static HashSet<GameObject> visible = new HashSet<GameObject>();
        internal static Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static string pendingLevel;
        internal static double time;
        internal static int frame;
        /// <summary>
        /// Each frame advances the clock by exactly this step, so Host.Run(1) always runs 50
        /// frames; Unity's Time.deltaTime is instead the measured length of the last frame.
        /// </summary>
        internal const float deltaTime = 0.02f;
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        // Calls a method by name, public or private, declared on the class or a base class.
        internal static object Call(object target, string name, object value)
        {
            Type type = target.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo m))
            {
                for (Type t = type; t != null && m == null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
                methods[(type, name)] = m;
            }
            if (m == null) return null;
            try
            {
                return m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            var c = new Coroutine { owner = owner, routine = routine, name = name };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            if (!c.owner.gameObject.activeInHierarchy || !c.routine.MoveNext())
            {
                coroutines.Remove(c);
                return;
            }
            // A yielded Coroutine or IEnumerator only waits one frame here, unlike Unity, which
            // resumes the caller once that inner routine has ended.
            c.readyFrame = frame + 1;
            c.endOfFrame = c.routine.Current is WaitForEndOfFrame;
            if (c.endOfFrame && inFrame) c.readyFrame = frame;
            c.resumeAt = c.routine.Current is WaitForSeconds w ? time + w.seconds - 1e-6 : 0;
        }

        static bool inFrame;

        static void Resume(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToArray())
                if (c.endOfFrame == endOfFrame && c.readyFrame <= frame && c.resumeAt <= time && coroutines.Contains(c)) Step(c);
        }

        static void Send(IEnumerable<Behaviour> list, string message, Func<Behaviour, bool> when)
        {
            foreach (Behaviour b in list.ToArray())
                if (b.Running && when(b)) Call(b, message, null);
        }

        internal static void Frame()
        {
            frame++;
            time += deltaTime;
            inFrame = true;
            Physics.Step(deltaTime);
            Send(behaviours, "Start", b => !b.started && (b.started = true));
            Send(behaviours, "Update", b => b.started);
            Resume(false);
            foreach (Behaviour b in behaviours.ToArray())
                if (b is Animation a && a.Running) a.Tick(deltaTime);
            CheckVisibility();
            GUI.labels.Clear();
            // OnGUI is called once per frame here, where Unity calls it for each GUI event, at
            // least once for layout and once for repaint.
            Send(behaviours, "OnGUI", b => b is MonoBehaviour);
            Resume(true);
            inFrame = false;
            foreach (Object o in destroyQueue.ToArray()) DestroyNow(o);
            destroyQueue.Clear();
            Input.EndFrame();
            if (pendingLevel != null) LoadPending();
        }

        static void CheckVisibility()
        {
            Camera cam = Camera.mainCamera;
            if (!cam) return;
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.activeInHierarchy || go.GetComponent<Renderer>() == null) continue;
                Vector3 s = cam.WorldToScreenPoint(go.transform.position);
                bool inView = s.x >= 0 && s.x <= Screen.width && s.y >= 0 && s.y <= Screen.height;
                // Visibility here is only whether the object's position lands on the main camera's
                // screen, and OnBecameVisible is never sent, unlike Unity, which tests each
                // renderer's bounds against the cameras.
                if (inView) visible.Add(go);
                else if (visible.Remove(go)) go.SendMessage("OnBecameInvisible");
            }
        }

        internal static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
                bool wasActive = go.activeInHierarchy;
                foreach (Component c in go.components.ToArray())
                {
                    // Destroying sends OnDisable but never OnDestroy, which Unity also calls on a
                    // destroyed behaviour that has woken.
                    if (wasActive && c is Behaviour b && b.awoken && b.enabled) Call(b, "OnDisable", null);
                    c.destroyed = true;
                }
                go.destroyed = true;
                go.transform.SetParentRaw(null);
                objects.Remove(go);
                visible.Remove(go);
            }
            else if (o is Component c)
            {
                if (c is Behaviour b && b.Running && b.awoken) Call(b, "OnDisable", null);
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            behaviours.RemoveAll(b => b.destroyed);
            coroutines.RemoveAll(c => c.owner.destroyed);
        }

        internal static void LoadPending()
        {
            string level = pendingLevel;
            pendingLevel = null;
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent == null) DestroyNow(go);
            Application.loadedLevelName = level;
            Application.loadedLevel = Application.Scenes.IndexOf(level);
            if (builders.TryGetValue(level, out Action build)) build();
        }
    }

    // The host's part, which Unity's player does: loads scenes, runs frames and feeds the input.
    public static class Host
    {
        public static string OpenedUrl { get { return Application.openedUrl; } }
        public static bool QuitCalled { get { return Application.quitCalled; } }
        public static IList<string> Labels { get { return GUI.labels; } }

        public static void Register(string scene, Action build) { Engine.builders[scene] = build; }

        public static void Load(string scene)
        {
            Application.LoadLevel(scene);
            Engine.LoadPending();
        }

        public static void Frame() { Engine.Frame(); }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Ceiling(seconds / Engine.deltaTime - 1e-4); i > 0; i--) Engine.Frame();
        }

        public static void Press(float x, float y) { Move(x, y); Input.held = Input.down = true; }
        public static void Move(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); }
        public static void Release() { Input.held = false; Input.up = true; }

        public static void Tap(float x, float y)
        {
            Press(x, y);
            Frame();
            Release();
            Frame();
        }

        // A touch for the next frame; the first touch also drives the pointer, as Unity does.
        public static void Touch(TouchPhase phase, float x, float y, Vector2 deltaPosition)
        {
            Input.touches.Add(new Touch { phase = phase, position = new Vector2(x, y), deltaPosition = deltaPosition });
            if (Input.touches.Count > 1) return;
            if (phase == TouchPhase.Began) Press(x, y);
            else if (phase == TouchPhase.Ended || phase == TouchPhase.Canceled) { Move(x, y); Release(); }
            else Move(x, y);
        }

        public static void Key(KeyCode key, bool held) { if (held) Input.keys.Add(key); else Input.keys.Remove(key); }
        public static void Axis(string name, float value) { Input.axes[name] = value; }
        public static void Acceleration(Vector3 value) { Input.acceleration = value; }
        public static void Platform(RuntimePlatform value) { Application.platform = value; }

        // Ends every object and clears the clock, the input and the stored preferences.
        public static void Reset()
        {
            foreach (GameObject go in Engine.objects.ToArray()) Engine.DestroyNow(go);
            Engine.coroutines.Clear();
            Engine.destroyQueue.Clear();
            Engine.builders.Clear();
            Engine.pendingLevel = null;
            Engine.time = 0;
            Engine.frame = 0;
            Input.Clear();
            PlayerPrefs.DeleteAll();
            Application.openedUrl = null;
            Application.quitCalled = false;
            Application.platform = RuntimePlatform.WindowsPlayer;
            Application.loadedLevel = 0;
            Application.loadedLevelName = "";
        }
    }
}
