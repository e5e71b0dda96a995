// Stand-in for the Unity engine: only what src/ and example/ call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public struct Quaternion { public static Quaternion identity; }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
        public static Vector3 forward => new(0, 0, 1);
        public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public static class Mathf
    {
        public static float PingPong(float t, float length) => length - Math.Abs(t % (2 * length) - length);
    }

    public static class Random
    {
        public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    }

    public static class Time { public static float time, deltaTime; }

    public static class Input
    {
        public static bool mouseHeld, mouseUp;
        /// <summary>
        /// The button argument is ignored here, so any button reports the one simulated mouse
        /// state, unlike Unity, which tracks each button separately.
        /// </summary>
        public static bool GetMouseButton(int button) => mouseHeld;
        public static bool GetMouseButtonUp(int button) => mouseUp;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new();
        public static int GetInt(string key, int value) => ints.GetValueOrDefault(key, value);
        public static void SetInt(string key, int value) => ints[key] = value;
        // No SetString: nothing saves a string.
        public static string GetString(string key, string value) => value;
    }

    public class GameObject
    {
        public static List<GameObject> scene = new();
        readonly List<Component> components = new();
        public string name, tag;
        public Transform transform;
        public bool active = true;

        public GameObject(string name, string tag = "Untagged")
        {
            (this.name, this.tag, transform) = (name, tag, AddComponent<Transform>());
            scene.Add(this);
        }

        public static GameObject Find(string name) => scene.FirstOrDefault(o => o.active && o.name == name);
        public void SetActive(bool value) => active = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            components.Add(new T { gameObject = this });
            return (T)components.Last();
        }

        public void SendMessage(string method, object value = null)
        {
            foreach (var script in components)
                script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(script, value == null ? null : new[] { value });
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position, localEulerAngles;

        public void Translate(Vector3 step)
        {
            float yaw = localEulerAngles.y * MathF.PI / 180, sin = MathF.Sin(yaw), cos = MathF.Cos(yaw);
            position = new(position.x + step.x * cos + step.z * sin, position.y + step.y, position.z + step.z * cos - step.x * sin);
        }
    }

    public class Animator : Component
    {
        public readonly Dictionary<string, object> values = new();
        public void SetFloat(string name, float value) => values[name] = value;
        public void SetInteger(string name, int value) => values[name] = value;
        public void SetTrigger(string name) => values[name] = true;
    }

    public class Collision { public GameObject gameObject; }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Console.WriteLine(message);
        /// <summary>
        /// Removes the object at once, where Unity defers destruction to the end of the current
        /// frame.
        /// </summary>
        public static void Destroy(GameObject gameObject) => GameObject.scene.Remove(gameObject);

        /// <summary>
        /// The clone gets only name, tag and position and no components, unlike Unity, which copies
        /// the whole object with its components.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
            new(original.name + "(Clone)", original.tag) { transform = { position = position } };
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static bool reloading;
        /// <summary>
        /// Only sets a flag and loads nothing, unlike Unity; Program rebuilds the scene after the
        /// command.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) => reloading = true;
    }
}
