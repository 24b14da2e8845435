// Plain stand-in of the Unity engine (not the engine): the scene's objects and the engine's frame loop.
// No renderer and no physics. Engine.frame() runs one frame as the engine does: Start once before a
// behaviour's first Update, then Update and OnGUI for the enabled behaviours of live, active objects;
// an exception in one call is printed and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
    public class Object {
        private string objectName;
        internal bool destroyed;
        public virtual string name { get { return objectName; } set { objectName = value; } }
        public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

        // copies a prefab with its components and children into the running scene
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
            // Only a GameObject can be copied here; any other Object throws an
            // InvalidCastException. Unity's Instantiate also clones a lone component along with
            // its object.
            GameObject copy = ((GameObject)original).copy();
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.awake();
            return copy;
        }
        public static void Destroy(Object obj) {
            // Destruction is immediate here, and a component passed in throws on the cast. Unity
            // waits until the end of the frame, calls OnDestroy, and removes only the component
            // when given one.
            GameObject gameObject = (GameObject)obj;
            gameObject.destroyed = true;
            Engine.objects.Remove(gameObject);
            foreach (Component component in gameObject.components) {
                component.destroyed = true;
            }
            foreach (Transform child in gameObject.transform.children) {
                Destroy(child.gameObject);
            }
        }
    }

    public class GameObject : Object {
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform;
        public bool activeSelf = true;
        internal bool inScene = true;

        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }
        public static GameObject Find(string name) {
            return Engine.objects.Find(o => o.activeSelf && o.name == name);
        }
        public GameObject gameObject { get { return this; } }
        public void SetActive(bool value) { activeSelf = value; }
        public T AddComponent<T>() where T : Component, new() {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (inScene) {
                Engine.call(component, "Awake");
            }
            return component;
        }
        public T GetComponent<T>() {
            foreach (Component component in components) {
                if (component is T found) {
                    return found;
                }
            }
            return default(T);
        }
        // the host calls a script's method by name, with one argument, as the engine does
        public void SendMessage(string methodName, object value) {
            // A method that no component has is skipped silently. Unity's SendMessage by default
            // logs an error when nothing receives it.
            foreach (Component component in components.ToArray()) {
                Engine.call(component, methodName, value);
            }
        }

        internal GameObject copy() {
            GameObject clone = new GameObject(name);
            clone.activeSelf = activeSelf;
            clone.transform.position = transform.position;
            foreach (Component component in components) {
                if (component != transform) {
                    clone.components.Add(component.copyTo(clone));
                }
            }
            foreach (Transform child in transform.children) {
                child.gameObject.copy().transform.SetParent(clone.transform);
            }
            return clone;
        }
        internal void awake() {
            foreach (Component component in components.ToArray()) {
                Engine.call(component, "Awake");
            }
            foreach (Transform child in transform.children) {
                child.gameObject.awake();
            }
        }
        internal void leaveScene() {
            inScene = false;
            Engine.objects.Remove(this);
            foreach (Transform child in transform.children) {
                child.gameObject.leaveScene();
            }
        }
    }

    public class Component : Object {
        public GameObject gameObject;
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        // as the engine copies a component: a new one, with the public (serialized) fields copied
        internal Component copyTo(GameObject clone) {
            Component component = (Component)Activator.CreateInstance(GetType());
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
                object value = field.GetValue(this);
                field.SetValue(component, value is Array array ? array.Clone() : value);
            }
            component.gameObject = clone;
            return component;
        }
    }

    public class Transform : Component, IEnumerable {
        public Vector3 position;
        public Vector3 localEulerAngles;
        internal readonly List<Transform> children = new List<Transform>();
        /// <summary>
        /// The child is only added to the new parent's list. Unity also removes it from its old
        /// parent.
        /// </summary>
        public void SetParent(Transform parent) { parent.children.Add(this); }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
        // angle in radians, as the engine's old call takes it
        public void RotateAroundLocal(Vector3 axis, float angle) {
            localEulerAngles = localEulerAngles + axis * (angle * 180f / (float)Math.PI);
        }
    }

    public class Behaviour : Component {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour {
        internal bool started;
    }

    public class Camera : Behaviour {
    }

    public class BoxCollider : Behaviour {
    }

    public class AudioSource : Behaviour {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Texture : Object {
        public int width;
        public int height;
    }

    public class Texture2D : Texture {
        public Texture2D(int width, int height) {
            this.width = width;
            this.height = height;
        }
    }

    public class GUISkin : Object {
    }

    // the engine's part: the running scene and its frame loop
    public static class Engine {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static bool quit;

        // a new, empty scene, as when the engine loads one
        public static void reset() {
            objects.Clear();
            quit = false;
            Time.time = 0f;
            Random.sequence = new System.Random(0);
            Input.endFrame();
            AndroidJavaObject.calls.Clear();
            Messenger.Cleanup();
        }
        // takes an object and its children out of the running scene, to be copied by Instantiate
        public static GameObject prefab(GameObject gameObject) {
            gameObject.leaveScene();
            return gameObject;
        }
        public static void frame() {
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour behaviour in running()) {
                if (!behaviour.started) {
                    behaviour.started = true;
                    call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in running()) {
                if (behaviour.started) {
                    call(behaviour, "Update");
                }
            }
            GUI.begin();
            foreach (MonoBehaviour behaviour in running()) {
                call(behaviour, "OnGUI");
            }
            Input.endFrame();
        }
        private static List<MonoBehaviour> running() {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in objects) {
                // Only the object's own flag is checked, so behaviours under an inactive parent
                // still run. Unity requires every parent up the chain to be active.
                if (gameObject.activeSelf) {
                    foreach (Component component in gameObject.components) {
                        if (component is MonoBehaviour behaviour && behaviour.enabled) {
                            behaviours.Add(behaviour);
                        }
                    }
                }
            }
            return behaviours;
        }
        internal static void call(Component component, string methodName, params object[] args) {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null || !component) {
                return;
            }
            try {
                method.Invoke(component, args);
            } catch (TargetInvocationException e) {
                string where = e.InnerException.StackTrace.Split('\n')[0].Trim();
                Console.WriteLine(component.GetType().Name + "." + methodName + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message + " " + where);
            }
        }
    }
}
