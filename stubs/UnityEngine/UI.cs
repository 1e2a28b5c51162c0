// Stand-in for the Unity engine, not the engine: the UI, events, event system, scene manager, audio
// mixer and TextMeshPro members that src/ calls.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) => calls.Add(call);

        public void Invoke()
        {
            foreach (var call in calls.ToArray()) call();
        }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => calls.Add(call);

        public void Invoke(T0 arg0)
        {
            foreach (var call in calls.ToArray()) call(arg0);
        }
    }
}

namespace UnityEngine.UI
{
    public class InputField : Behaviour
    {
        public enum CharacterValidation { None, Integer }

        string content = "";
        /// <summary>
        /// Kept but never applied: the text setter stores any characters, where the engine's field
        /// filters typed and set text by this mode, for example dropping letters under Integer.
        /// </summary>
        public CharacterValidation characterValidation;
        public UnityEvent<string> onValueChanged = new UnityEvent<string>();
        public UnityEvent<string> onEndEdit = new UnityEvent<string>();

        // A new value is passed to onValueChanged, as typing does; the same value raises nothing.
        public string text
        {
            get => content;
            set
            {
                if (content == value) return;
                content = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    public class Toggle : Behaviour
    {
        public bool isOn;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; set; }
        public GameObject currentSelectedGameObject { get; private set; }

        void Awake() => current = this;
        public void SetSelectedGameObject(GameObject selected) => currentSelectedGameObject = selected;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    // There are no scene files: loading a scene destroys the current scene's objects and names the new one.
    public static class SceneManager
    {
        static string active = "SampleScene";

        public static Scene GetActiveScene() => new Scene { name = active };

        /// <summary>
        /// The new name and the destruction both take effect at once here, where the engine
        /// finishes a scene load in the next frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            foreach (var gameObject in GameObject.all.ToArray()) Object.Destroy(gameObject);
            active = sceneName;
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> values = new Dictionary<string, float>();

        public bool SetFloat(string name, float value)
        {
            values[name] = value;
            return true;
        }

        public bool GetFloat(string name, out float value) => values.TryGetValue(name, out value);
    }

    public class AudioMixerGroup : Object
    {
        public AudioMixer audioMixer { get; } = new AudioMixer();
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Behaviour
    {
        public string text = "";
    }
}
