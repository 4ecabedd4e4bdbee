// Engine stand-in: the UI, event, scene and video types the game uses. UI elements hold their state
// and call their listeners; they draw nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    /// <summary>
    /// The UnityEvent and UnityEvent&lt;T0&gt; defined here take listeners but cannot remove them.
    /// </summary>
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() { foreach (UnityAction a in listeners.ToList()) a(); }
    }

    public class UnityEvent<T0>
    {
        private readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in listeners.ToList()) a(arg0); }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour { public Color color { get; set; } = Color.white; }
    public class MaskableGraphic : Graphic { }
    public class Text : MaskableGraphic { public string text { get; set; } = ""; }
    public class Image : MaskableGraphic { public Sprite sprite { get; set; } }
    public class RawImage : MaskableGraphic { public Texture texture { get; set; } }

    public class Selectable : MonoBehaviour { public bool interactable { get; set; } = true; }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
    }

    public class ToggleGroup : MonoBehaviour { public bool allowSwitchOff; }

    public class Toggle : Selectable
    {
        private bool on;
        public ToggleGroup group;
        public UnityEvent<bool> onValueChanged { get; } = new UnityEvent<bool>();
        public bool isOn
        {
            get { return on; }
            set
            {
                if (on == value) return;
                on = value;
                // The toggles in a group are not kept with one always on: allowSwitchOff is
                // ignored, so a toggle can be set off even if it is the group's only one on,
                // unlike Unity.
                if (value && group != null)
                    foreach (Toggle other in Host.AllObjects().SelectMany(g => g.components).OfType<Toggle>().Where(t => t != this && t.group == group && t.isOn).ToList())
                        other.isOn = false;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class Slider : Selectable
    {
        private float current;
        /// <summary>
        /// These are plain fields, so changing minValue or maxValue does not clamp the current
        /// value again, unlike Unity, and there is no wholeNumbers rounding.
        /// </summary>
        public float minValue, maxValue = 1f;
        public UnityEvent<float> onValueChanged { get; } = new UnityEvent<float>();
        public float value
        {
            get { return current; }
            set { value = Math.Max(minValue, Math.Min(maxValue, value)); if (current == value) return; current = value; onValueChanged.Invoke(value); }
        }
    }

    /// <summary>
    /// The value is stored as given, with no clamping to 0 to 1 and no change event, unlike Unity.
    /// </summary>
    public class Scrollbar : Selectable { public float value { get; set; } }

    public class InputField : Selectable
    {
        private string current = "";
        public UnityEvent<string> onValueChanged { get; } = new UnityEvent<string>();
        public string text
        {
            get { return current; }
            set { value = value ?? ""; if (current == value) return; current = value; onValueChanged.Invoke(value); }
        }
    }

    public class Dropdown : Selectable
    {
        private int current;
        public UnityEvent<int> onValueChanged { get; } = new UnityEvent<int>();
        /// <summary>
        /// This Dropdown has no options, so any int is accepted; Unity clamps the value to the
        /// option list.
        /// </summary>
        public int value { get { return current; } set { if (current == value) return; current = value; onValueChanged.Invoke(value); } }
    }

    public class ScrollRect : MonoBehaviour
    {
        public RectTransform content;
        public Scrollbar verticalScrollbar;
        public float verticalNormalizedPosition { get; set; } = 1f;
    }

    public class LayoutElement : MonoBehaviour { }

    /// <summary>
    /// Does nothing; Unity recomputes the layout under the root at once.
    /// </summary>
    public static class LayoutRebuilder { public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { } }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Host.RequestScene(sceneName, null); }
        public static void LoadScene(int sceneBuildIndex) { Host.RequestScene(Host.SceneName(sceneBuildIndex), null); }
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            AsyncOperation operation = new AsyncOperation();
            Host.RequestScene(sceneName, operation);
            return operation;
        }
        public static Scene GetActiveScene() { return new Scene { name = Host.CurrentScene, buildIndex = Host.SceneIndex(Host.CurrentScene) }; }
    }
}

namespace UnityEngine.Video
{
    public enum VideoAudioOutputMode { None, AudioSource, Direct, APIOnly }

    /// <summary>Shows nothing: prepares at once, and a played video ends on the next frame.</summary>
    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public event EventHandler loopPointReached;
        public bool playOnAwake { get; set; }
        public VideoAudioOutputMode audioOutputMode { get; set; }
        public string url { get; set; }
        public bool isPrepared { get; private set; }
        public void Prepare() { isPrepared = true; }
        public void Play()
        {
            Host.Out.WriteLine("VideoPlayer: playing " + url);
            Host.NextFrame(() => loopPointReached?.Invoke(this));
        }
    }
}
