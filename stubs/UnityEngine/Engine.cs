// Stands in for the engine: the scene, the messages sent to scripts by name and the frames that
// the start runs. No rendering, physics or asset loading.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public static class Engine {
        public const float Step = 1f / 60f;

        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Object> destroyed = new List<Object>();
        internal static string sceneToLoad;
        internal static bool building;

        /// <summary>
        /// Set by Application.Quit. The start ends the run when it sees it.
        /// </summary>
        public static bool quit;

        /// <summary>
        /// What the scripts logged, opened or loaded, for the start to print.
        /// </summary>
        public static readonly List<string> log = new List<string>();

        /// <summary>
        /// One line for each control the immediate-mode GUI drew in the last frame.
        /// </summary>
        public static readonly List<string> screen = new List<string>();

        static string click;
        internal static string typed;
        static int slide;
        static float slideValue;
        internal static int sliders;

        public static IEnumerable<GameObject> Objects => objects;

        public static void AddScene(string name, Action builder) {
            builders[name] = builder;
        }

        /// <summary>
        /// The old scene's objects go, the builder sets up the new one, then every active object
        /// gets Awake.
        /// </summary>
        public static void LoadScene(string name) {
            objects.Clear();
            building = true;
            builders[name]();
            building = false;
            Time.levelStart = Time.time;
            AwakeActive();
        }

        internal static void AwakeActive() {
            foreach (var behaviour in Behaviours()) {
                behaviour.Wake();
            }
        }

        static List<MonoBehaviour> Behaviours() {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
        }

        /// <summary>
        /// The next frame's control with this text is clicked.
        /// </summary>
        public static void Click(string text) {
            click = Plain(text);
        }

        public static void Type(string text) {
            typed = text;
        }

        /// <summary>
        /// The next frame's Nth HorizontalSlider, counted from 1, takes this value.
        /// </summary>
        public static void Slide(int n, float value) {
            slide = n;
            slideValue = value;
        }

        /// <summary>
        /// The keys held in the last frame go up, so that the next frame's keys are pressed anew.
        /// </summary>
        public static void ReleaseKeys() {
            Input.Next(new KeyCode[0]);
        }

        /// <summary>
        /// Runs one frame with these keys held: Start where due, Update, OnGUI, then what was
        /// destroyed goes and a scene load takes effect.
        /// </summary>
        public static void Frame(params KeyCode[] held) {
            Input.Next(held);
            Time.time += Step;
            screen.Clear();
            sliders = 0;
            foreach (var behaviour in Behaviours()) {
                if (!behaviour.started && behaviour.gameObject.activeInHierarchy) {
                    behaviour.started = true;
                    behaviour.Send("Start");
                }
            }
            foreach (var message in new[] { "Update", "OnGUI" }) {
                foreach (var behaviour in Behaviours()) {
                    if (behaviour.gameObject.activeInHierarchy) {
                        behaviour.Send(message);
                    }
                }
            }
            click = typed = null;
            slide = 0;
            foreach (var o in destroyed) {
                if (o is GameObject gameObject) {
                    Remove(gameObject.transform);
                }
                else if (o is Component component) {
                    component.gameObject.components.Remove(component);
                }
            }
            destroyed.Clear();
            if (sceneToLoad != null) {
                string name = sceneToLoad;
                sceneToLoad = null;
                log.Add("Loaded scene " + name);
                LoadScene(name);
            }
        }

        static void Remove(Transform transform) {
            objects.Remove(transform.gameObject);
            foreach (var child in transform.children) {
                Remove(child);
            }
        }

        internal static void Destroy(Object o) {
            destroyed.Add(o);
        }

        internal static void Draw(string control, object text) {
            string line = text.ToString().Trim().Replace("\n", " / ");
            if (line != "") {
                screen.Add(control + ": " + line);
            }
        }

        /// <summary>
        /// A click matches a control's text with surrounding spaces and dashes trimmed, ignoring
        /// case. It is used up by the first control it matches.
        /// </summary>
        internal static bool Clicked(string text) {
            if (click == null || Plain(text) != click) {
                return false;
            }
            click = null;
            return true;
        }

        internal static float Slid(float value) {
            return ++sliders == slide ? slideValue : value;
        }

        static string Plain(string text) {
            return text.Trim(' ', '-').ToLowerInvariant();
        }
    }

    public class Object {
        public static void Destroy(Object obj) {
            Engine.Destroy(obj);
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component {
        bool awoken;
        internal bool started;

        internal void Wake() {
            if (!awoken) {
                awoken = true;
                Send("Awake");
            }
        }

        /// <summary>
        /// Calls the message's method of the most derived class that declares one, private or
        /// public.
        /// </summary>
        internal void Send(string message) {
            for (var type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType) {
                var method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null) {
                    method.Invoke(this, null);
                    return;
                }
            }
        }
    }

    public class GameObject : Object {
        public string name;
        internal readonly List<Component> components = new List<Component>();
        bool activeSelf = true;

        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public bool active {
            get => activeSelf;
            set => SetActive(value);
        }

        /// <summary>
        /// An object gets Awake when it is first activated, once the scene is built.
        /// </summary>
        public void SetActive(bool value) {
            activeSelf = value;
            if (value && !Engine.building) {
                Engine.AwakeActive();
            }
        }

        public T AddComponent<T>() where T : Component, new() {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour && !Engine.building && activeInHierarchy) {
                behaviour.Wake();
            }
            return component;
        }

        public T GetComponent<T>() {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() {
            return components.OfType<T>().ToArray();
        }

        public override string ToString() {
            return name;
        }
    }

    /// <summary>
    /// A child's position and rotation add its parent's.
    /// </summary>
    public class Transform : Component {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localEulerAngles { get; set; }

        public Transform parent {
            get => parentTransform;
            set {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 position {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value + parent.position * -1f;
        }

        public Vector3 eulerAngles {
            get => parent == null ? localEulerAngles : parent.eulerAngles + localEulerAngles;
            set => localEulerAngles = parent == null ? value : value + parent.eulerAngles * -1f;
        }

        public Transform Find(string name) {
            return children.FirstOrDefault(child => child.gameObject.name == name);
        }
    }
}
