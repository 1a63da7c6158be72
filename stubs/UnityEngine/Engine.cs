// Stand-in for the Unity engine, not the engine itself: a plain scene of objects that runs frames (Start, FixedUpdate,
// Update, LateUpdate, Invoke, coroutines, Destroy, scene loads) and delivers messages by name. No physics, no rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The copy keeps the original's name here, whereas Unity names it with (Clone)
            // appended.
            var copy = new GameObject(original.name) { tag = original.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                var clone = (Component)c.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour m) m.started = false;
                copy.components.Add(clone);
            }
            return copy;
        }

        public static void Destroy(GameObject obj, float t = 0) => Engine.destroys.Add((obj, Time.time + t));

        public static T FindObjectOfType<T>() where T : Object =>
            Engine.scene.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            foreach (Type type in components) AddComponent(type);
            Engine.scene.Add(this);
        }

        /// <summary>
        /// Only the flag changes here, whereas Unity also calls OnEnable or OnDisable on the
        /// object's scripts.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            var c = (Component)Activator.CreateInstance(componentType);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => Engine.scene.FirstOrDefault(o => o.activeSelf && o.name == name);

        /// <summary>Calls the method of that name, private ones too, on each script of this object.</summary>
        public void SendMessage(string methodName, object value)
        {
            // A method that no script has is skipped silently here, whereas Unity's SendMessage by
            // default logs an error when nothing receives it.
            foreach (Component c in components.ToList()) Engine.Call(c, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));

        public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);

        public void StartCoroutine(string methodName) =>
            StartCoroutine((IEnumerator)GetType().GetMethod(methodName, Engine.Any).Invoke(this, null));

        public static void print(object message) => Debug.Log(message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>The host's part: builds nothing itself, but runs the frames of the objects in the scene.</summary>
    public static class Engine
    {
        internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        public static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<(GameObject obj, float due)> destroys = new List<(GameObject, float)>();
        internal static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float due)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
        internal static string pendingScene;

        /// <summary>An object kept out of the scene, such as a prefab: it gets no calls until it is instantiated.</summary>
        public static GameObject Prefab(string name, params Type[] components)
        {
            var obj = new GameObject(name, components);
            scene.Remove(obj);
            return obj;
        }

        /// <summary>Runs one frame of Time.fixedDeltaTime.</summary>
        public static void Frame() => Frame(true);

        /// <summary>Runs one frame; without a physics step, as in a frame shorter than the fixed step, FixedUpdate is not called.</summary>
        public static void Frame(bool physicsStep)
        {
            var scripts = scene.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(Live).ToList();
            foreach (MonoBehaviour s in scripts.Where(s => !s.started))
            {
                s.started = true;
                Call(s, "Start");
            }
            Time.deltaTime = Time.fixedDeltaTime;
            // FixedUpdate runs at most once a frame here, with deltaTime equal to fixedDeltaTime.
            // Unity may run it several times or not at all, depending on the real frame time.
            if (physicsStep && Time.timeScale != 0) Send(scripts, "FixedUpdate");
            Time.deltaTime = Time.fixedDeltaTime * Time.timeScale;
            Send(scripts, "Update");
            Send(scripts, "LateUpdate");
            Time.time += Time.deltaTime;
            foreach (var i in invokes.Where(i => Due(i.due)).ToList())
            {
                invokes.Remove(i);
                Call(i.owner, i.method);
            }
            foreach (var r in routines.Where(r => Due(r.due)).ToList())
            {
                routines.Remove(r);
                Step(r.owner, r.routine);
            }
            foreach (var d in destroys.Where(d => Due(d.due)).ToList()) Remove(d.obj);
            if (pendingScene != null) Load(pendingScene);
            Time.frameCount++;
        }

        /// <summary>Runs frames for that many seconds of scaled time (or frames, while the time scale is 0).</summary>
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / Time.fixedDeltaTime); i++) Frame();
        }

        /// <summary>Removes every object of the scene, makes the named scene active and tells the host to build it.</summary>
        public static void Load(string name)
        {
            foreach (GameObject obj in scene.ToList()) Remove(obj);
            // Any name is accepted as a scene here, and its build index is the order of first
            // load. Unity loads only scenes in the build settings and takes their index from
            // there.
            if (!SceneManager.names.Contains(name)) SceneManager.names.Add(name);
            SceneManager.active = new Scene(name, SceneManager.names.IndexOf(name));
            pendingScene = null;
            SceneManager.Loaded(SceneManager.active);
        }

        static bool Due(float due) => due <= Time.time + 1e-4f;

        static bool Live(MonoBehaviour s) => s.gameObject.activeSelf && scene.Contains(s.gameObject);

        static void Send(List<MonoBehaviour> scripts, string method)
        {
            foreach (MonoBehaviour s in scripts.Where(Live)) Call(s, method);
        }

        static void Remove(GameObject obj)
        {
            if (!scene.Remove(obj)) return;
            routines.RemoveAll(r => r.owner.gameObject == obj);
            invokes.RemoveAll(i => i.owner.gameObject == obj);
            foreach (Component c in obj.components) Call(c, "OnDestroy");
        }

        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        internal static void Call(Component target, string method, params object[] args)
        {
            MethodInfo m = target is MonoBehaviour ? target.GetType().GetMethod(method, Any) : null;
            if (m == null) return;
            object result = m.Invoke(target, BindingFlags.DoNotWrapExceptions, null,
                m.GetParameters().Length == 0 ? null : args, null);
            if (result is IEnumerator routine) ((MonoBehaviour)target).StartCoroutine(routine);
        }
    }
}
