// A stand-in for the Unity engine: time, input, log, scenes, animation, sound and sprites.
using System;
using System.Collections.Generic;
using System.Globalization;
using StandIn;

namespace UnityEngine
{
    public static class Time
    {
        static float scale = 1f;
        public static float time { get; internal set; }
        public static float deltaTime { get { return scale / Engine.FramesPerSecond; } }
        /// <summary>
        /// Tied to timeScale and the frame rate here. Unity's fixedDeltaTime is a set step that
        /// timeScale does not change.
        /// </summary>
        public static float fixedDeltaTime { get { return deltaTime; } }
        public static float timeScale
        {
            get { return scale; }
            set { if (scale != value) Engine.Show("timeScale " + value.ToString(CultureInfo.InvariantCulture)); scale = value; }
        }
    }

    public static class Input
    {
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>(), next = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        /// <summary>
        /// Buttons other than 0 always read false here. Unity reports them too.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && down.Contains(KeyCode.Mouse0); }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Log.WriteLine(Engine.Now + " " + message); }
    }

    public class Animator : Behaviour
    {
        [NonSerialized] Dictionary<string, bool> bools = new Dictionary<string, bool>();
        /// <summary>
        /// An unknown name reads false and SetBool adds it. Unity warns that the parameter does not
        /// exist.
        /// </summary>
        public bool GetBool(string name) { bool value; return bools.TryGetValue(name, out value) && value; }
        public void SetBool(string name, bool value)
        {
            if (GetBool(name) != value && gameObject.Live) Engine.Show("anim " + gameObject.name + " " + name + " " + (value ? "true" : "false"));
            bools[name] = value;
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            if (clip == null) Debug.Log("PlayOneShot was called with a null AudioClip");
            else Engine.Show("sound " + clip.name + " on " + gameObject.name);
        }
    }

    public class Sprite : Object { }
    public class Material : Object { public Color color; }
    public class Camera : Behaviour { }

    public class SpriteRenderer : Component
    {
        public bool enabled = true;
        public Color color = new Color(1f, 1f, 1f, 1f);
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Engine.Load(sceneName); }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour { public string text = ""; }
    public class Image : Behaviour { public float fillAmount = 1f; }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { public Vector2 position; }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
}
