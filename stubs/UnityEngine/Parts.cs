// Stand-in for the Unity engine's values and components, not the engine itself: they keep what the scripts set and
// move what the scripts move; nothing is simulated, played or drawn.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude == 0 ? this : this * (1 / magnitude);
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
        public override string ToString() => $"({x}, {y}, {z})";
    }

    /// <summary>A rotation kept as the direction it faces.</summary>
    public record struct Quaternion(Vector3 forward)
    {
        public static Quaternion identity => new Quaternion(new Vector3(0, 0, 1));
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 forward => rotation.forward;
        public void LookAt(Transform target) => rotation = new Quaternion((target.position - position).normalized);
    }

    [Flags]
    public enum RigidbodyConstraints { None = 0, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64 }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public RigidbodyConstraints constraints;
        /// <summary>
        /// The position changes at once here, whereas Unity moves the body during the next physics
        /// step.
        /// </summary>
        public void MovePosition(Vector3 position) => transform.position = position;
        /// <summary>
        /// The force is added straight to the velocity, with no mass or time step, whereas Unity's
        /// default force mode scales it by both.
        /// </summary>
        public void AddForce(Vector3 force) => velocity += force;
    }

    public class Collider : Component { }

    public class Collision
    {
        public GameObject gameObject;
        public Collision(GameObject other) => gameObject = other;
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// No clip plays, so isPlaying stays true until Pause, whereas in Unity it turns false when
        /// the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public static class Time
    {
        public static float deltaTime, time;
        public static float timeScale = 1;
        public static float fixedDeltaTime = 0.02f;
        public static int frameCount;
    }

    public static class Application
    {
        public static int targetFrameRate = -1;
        public static string openedURL;
        public static string loadedLevelName => SceneManager.GetActiveScene().name;

        public static void OpenURL(string url)
        {
            openedURL = url;
            Debug.Log("OpenURL " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) => ints.GetValueOrDefault(key, defaultValue);
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name, int buildIndex);

    public static class SceneManager
    {
        internal static readonly List<string> names = new List<string>();
        internal static Scene active;

        /// <summary>Raised once a scene has become the active one, so that the host builds its objects.</summary>
        public static event Action<Scene> sceneLoaded;
        internal static void Loaded(Scene scene) => sceneLoaded?.Invoke(scene);

        public static Scene GetActiveScene() => active;
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
        public static void LoadScene(int sceneBuildIndex) => Engine.pendingScene = names[sceneBuildIndex];
    }
}
