// Stands in for the Unity engine: Animation and its clips, Animator, ParticleSystem, audio, cameras, fog, GUI, Screen and the Android bridge. Own code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // Art is left out: a clip is a name, a length and whether it loops.
    public class AnimationClip : Object
    {
        public float length = 1;
        public bool isLooping;
    }

    public class AnimationState
    {
        public string name;
        public float time;
        public float length;
        internal bool loop, playing;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public void AddClip(AnimationClip clip, string newName) =>
            states[newName] = new AnimationState { name = newName, length = clip.length, loop = clip.isLooping };

        public AnimationState this[string name] => states[name];

        public bool IsPlaying(string name) => states.TryGetValue(name, out AnimationState s) && s.playing;

        // A clip already playing goes on from where it is; the others stop.
        public bool Play(string animation)
        {
            foreach (AnimationState s in states.Values)
                if (s.name != animation && s.playing) { s.playing = false; s.time = 0; }
            // A name that was never added throws KeyNotFoundException here, where Unity returns
            // false.
            states[animation].playing = true;
            return true;
        }

        /// <summary>
        /// No blending: the named clip just plays at once, as with Play.
        /// </summary>
        public void CrossFade(string animation) => Play(animation);

        internal void Advance(float dt)
        {
            foreach (AnimationState s in states.Values.Where(s => s.playing))
            {
                s.time += dt;
                if (s.time < s.length) continue;
                if (s.loop) s.time %= s.length;
                else { s.playing = false; s.time = 0; }
            }
        }
    }

    // No skeletal animation is played here: the parameters go nowhere.
    public class Animator : Behaviour
    {
        public void SetFloat(string name, float value) { }
        public void SetTrigger(string name) { }
    }

    public class ParticleSystem : Component
    {
        /// <summary>
        /// Only the emission flag exists; no particles are made.
        /// </summary>
        public bool enableEmission = true;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool playOnAwake = true;
        public void PlayOneShot(AudioClip clip) => Engine.Print("sound: " + clip.name);
    }

    public class Camera : Behaviour
    {
        public float depth;
        // For the host: whether fog was on while this camera last rendered.
        public bool fogWhileRendering;

        public static Camera main =>
            Engine.Scene().Where(g => g.activeInHierarchy && g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
    }

    public static class RenderSettings
    {
        public static bool fog;
    }

    public static class Screen
    {
        public static int width = 1920, height = 1080;
    }

    public enum TextAnchor { UpperLeft }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        /// <summary>
        /// Only the text is recorded; position and style are ignored and nothing is drawn.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style) => Engine.Labels.Add(text);
    }

    // This is no Android device: making a Java object throws, as it does off Android.
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { throw new Exception("AndroidJavaObject: not an Android device"); }
        public T Call<T>(string methodName, params object[] args) => throw new Exception("not an Android device");
        public T GetStatic<T>(string fieldName) => throw new Exception("not an Android device");
        public T Get<T>(string fieldName) => throw new Exception("not an Android device");
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

namespace UnityEngine.UI
{
    public class CanvasRenderer
    {
        internal float alpha = 1, from, to, duration, elapsed;

        public void SetAlpha(float alpha) { this.alpha = alpha; duration = 0; }
        public float GetAlpha() => alpha;

        internal void Fade(float target, float seconds)
        {
            from = alpha; to = target; duration = seconds; elapsed = 0;
            if (seconds <= 0) SetAlpha(target);
        }

        internal void Advance(float dt)
        {
            if (duration <= 0) return;
            elapsed += dt;
            alpha = elapsed >= duration ? to : from + (to - from) * elapsed / duration;
            if (elapsed >= duration) duration = 0;
        }
    }

    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public CanvasRenderer canvasRenderer { get; private set; } = new CanvasRenderer();
        public Transform rectTransform => transform;

        /// <summary>
        /// ignoreTimeScale is ignored: the fade advances by the scaled frame time, so with
        /// timeScale 0 it stalls even when true, unlike Unity.
        /// </summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) => canvasRenderer.Fade(alpha, duration);

        internal override void Cloned()
        {
            var c = new CanvasRenderer();
            c.SetAlpha(canvasRenderer.alpha);
            canvasRenderer = c;
        }
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Button : Behaviour
    {
        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();
            public void AddListener(Action call) => listeners.Add(call);
            public void Invoke() { foreach (Action a in listeners.ToArray()) a(); }
            // For the host: whether a listener calls this method of this object.
            public bool Calls(object target, string method) => listeners.Any(a => a.Target == target && a.Method.Name == method);
        }

        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
    }
}

namespace UnityEngine
{
    public class Sprite : Object { }

    public class Canvas : Behaviour { }
}
