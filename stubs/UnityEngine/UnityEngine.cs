// Stand-in for the Unity engine, which is not rebuilt here: only the members that the scripts and
// the example use. Game objects hold components and send OnEnable/OnDisable to them as the engine
// does; no font is measured, so Text.preferredWidth is worked out from the text alone.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class SerializeField : Attribute { }

    public class Sprite : Object { }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class RectTransform : Component
    {
        public Vector2 sizeDelta;
    }

    public class GameObject : Object
    {
        private readonly List<Component> mComponents = new List<Component>();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name = "GameObject") { this.name = name; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            mComponents.Add(component);
            if (activeSelf) Send(component, "OnEnable");
            return component;
        }

        public T GetComponent<T>() where T : Component => mComponents.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            activeSelf = value;
            foreach (Component component in mComponents) Send(component, value ? "OnEnable" : "OnDisable");
        }

        private static void Send(Component component, string message) =>
            component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private Action mCalls;
        public void AddListener(Action call) => mCalls += call;
        public void RemoveListener(Action call) => mCalls -= call;
        public void Invoke() => mCalls?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }

    public class Text : MonoBehaviour
    {
        public string text = "";
        // 7 units for a narrow character, 14 for a wide (CJK or full-width) one.
        public float preferredWidth => text.Sum(c => c < '\u2E80' ? 7f : 14f);
    }

    public class InputField : MonoBehaviour
    {
        public string text = "";
    }

    public class Button : MonoBehaviour
    {
        // A click invokes these listeners.
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }
}
