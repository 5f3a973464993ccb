// Stand-in for the Unity engine: not Unity, and not a renderer or a physics engine. It holds the members
// the game's scripts call and the few calls an engine makes on its own (the host's part: new GameObject,
// AddComponent, SendMessage, FindObjectsOfType and Engine.Frame), so the scripts run here as Unity would
// run them. See shared/STANDIN.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public static implicit operator bool(Object obj) { return obj != null && !obj.destroyed; }

        public static void Destroy(Object obj, float t = 0)
        {
            if (obj != null) Engine.dying.Add((obj, Time.time + t));
        }

        // A copy of a GameObject with a copy of each of its components, active as the original was.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be copied here, and a Component throws InvalidCastException.
            // Unity also accepts a Component and returns the copied component.
            GameObject from = (GameObject)original;
            GameObject copy = new GameObject(from.name) { tag = from.tag, activeSelf = from.activeSelf };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component c in from.components.Where(c => !(c is Transform)))
                copy.Add((Component)c.MemberwiseClone());
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.scene.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<T>().ToArray();
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; internal set; } = true;
        public Transform transform { get; }
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = Add(new Transform());
            Engine.scene.Add(this);
        }

        public void SetActive(bool value)
        {
            // Turning an object off calls no OnDisable here, unlike Unity, which calls OnDisable
            // on its enabled scripts.
            bool enabling = value && !activeSelf;
            activeSelf = value;
            if (enabling)
                foreach (Component c in components.ToArray()) Engine.Call(c, "OnEnable");
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public T AddComponent<T>() where T : Component, new() { return Add(new T()); }

        internal T Add<T>(T c) where T : Component
        {
            c.gameObject = this;
            c.started = false;
            components.Add(c);
            // Awake runs at once here, even on an inactive object. Unity holds it back until the
            // object is first activated.
            Engine.Call(c, "Awake");
            if (activeSelf) Engine.Call(c, "OnEnable");
            return c;
        }

        public void SendMessage(string method, object value)
        {
            // A method that no component has is skipped silently here. Unity's SendMessage, which
            // requires a receiver by default, logs an error.
            foreach (Component c in components.ToArray()) Engine.Call(c, method, value);
        }
    }

    public class Component : Object
    {
        internal bool started;
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        public Component GetComponent(Type type) { return gameObject.components.FirstOrDefault(type.IsInstanceOfType); }
    }

    public class MonoBehaviour : Component
    {
        public void Invoke(string methodName, float time) { Engine.invokes.Add((this, methodName, Time.time + time)); }

        public bool IsInvoking(string methodName) { return Engine.invokes.Exists(call => call.owner == this && call.method == methodName); }

        public void StartCoroutine(string methodName)
        {
            Engine.Routine r = new Engine.Routine { owner = this, steps = (IEnumerator)Engine.Call(this, methodName) };
            Engine.routines.Add(r);
            Engine.Step(r);
        }

        public static void print(object message) { Console.WriteLine(message); }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = new Quaternion { forward = Vector3.forward };

        // No parents here, so the local position is the position.
        public Vector3 localPosition { get { return position; } set { position = value; } }
        public Vector3 forward { get { return rotation.forward; } }

        public void LookAt(Transform target)
        {
            Vector3 to = target.position - position;
            if (to.magnitude > 0) rotation.forward = to * (1 / to.magnitude);
        }

        public Vector3 TransformDirection(Vector3 direction)
        {
            Vector3 f = forward;
            // When forward points straight up or down, right and up both come out zero here, so
            // only the z part of the direction survives. Unity keeps a full rotation.
            Vector3 right = new Vector3(f.z, 0, -f.x);
            if (right.magnitude > 0) right = right * (1 / right.magnitude);
            Vector3 up = new Vector3(f.y * right.z - f.z * right.y, f.z * right.x - f.x * right.z, f.x * right.y - f.y * right.x);
            return right * direction.x + up * direction.y + f * direction.z;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
    }

    public class Collider : Component { }

    public class Renderer : Component
    {
        public Material sharedMaterial;
    }

    public class Animation : Component { }

    public class Material : Object
    {
        Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
        Dictionary<string, float> floats = new Dictionary<string, float>();

        public Vector4 GetVector(string name) { return vectors.GetValueOrDefault(name); }
        public void SetVector(string name, Vector4 value) { vectors[name] = value; }
        public float GetFloat(string name) { return floats.GetValueOrDefault(name); }
        public void SetFloat(string name, float value) { floats[name] = value; }
    }

    public struct RaycastHit { }

    public sealed class ExecuteInEditMode : Attribute { }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public float magnitude { get { return MathF.Sqrt(x * x + y * y + z * z); } }
        public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
    }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Vector4 operator *(Vector4 a, float d) { return new Vector4(a.x * d, a.y * d, a.z * d, a.w * d); }
    }

    // Carries just the direction it turns the forward axis to.
    public struct Quaternion
    {
        internal Vector3 forward;
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static Vector3 insideUnitSphere { get { return Inside(1); } }

        public static Vector2 insideUnitCircle { get { Vector3 v = Inside(0); return new Vector2(v.x, v.y); } }

        // A point drawn evenly from the unit ball, or with depth 0 from the unit disc.
        static Vector3 Inside(float depth)
        {
            Vector3 v;
            do v = new Vector3(Next(), Next(), Next() * depth); while (v.magnitude > 1);
            return v;
        }

        static float Next() { return (float)(random.NextDouble() * 2 - 1); }
    }

    public static class Mathf
    {
        public static float Repeat(float t, float length) { return Math.Clamp(t - MathF.Floor(t / length) * length, 0, length); }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for this process, unlike Unity, which saves PlayerPrefs
        /// between runs.
        /// </summary>
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) { return ints.GetValueOrDefault(key); }
        public static void SetInt(string key, int value) { ints[key] = value; }
    }

    public static class Application
    {
        public static int loadedLevel { get; private set; }

        // As Unity does: every object of the scene is destroyed; with no scene files the new one starts empty.
        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            foreach (GameObject g in Engine.scene.ToArray()) Engine.Kill(g);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    // The host's loop: what Unity does each frame by itself.
    public static class Engine
    {
        internal class Routine { public MonoBehaviour owner; public IEnumerator steps; public float due; public int frame; }

        internal static List<GameObject> scene = new List<GameObject>();
        internal static List<(Object obj, float due)> dying = new List<(Object, float)>();
        internal static List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static List<Routine> routines = new List<Routine>();
        static int frameCount;

        public static void Frame(float seconds)
        {
            frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
            {
                if (!b || !b.gameObject.activeSelf) continue;
                if (!b.started) { b.started = true; Call(b, "Start"); }
                if (b && b.gameObject.activeSelf) Call(b, "Update");
            }
            foreach (Rigidbody body in Object.FindObjectsOfType<Rigidbody>())
                if (!body.isKinematic) body.transform.position += body.velocity * Time.deltaTime;
            foreach (var call in invokes.ToArray())
            {
                if (call.owner && Time.time < call.due) continue;
                invokes.Remove(call);
                if (call.owner) Call(call.owner, call.method);
            }
            foreach (Routine r in routines.ToArray())
            {
                // Only a destroyed owner ends a routine here. Unity also stops an object's
                // coroutines when the object is deactivated.
                if (!r.owner) routines.Remove(r);
                else if (r.frame < frameCount && Time.time >= r.due) Step(r);
            }
            foreach (var d in dying.ToArray())
                if (Time.time >= d.due) { dying.Remove(d); Kill(d.obj); }
        }

        internal static void Step(Routine r)
        {
            if (!r.steps.MoveNext()) { routines.Remove(r); return; }
            r.due = Time.time + ((r.steps.Current as WaitForSeconds)?.seconds ?? 0);
            r.frame = frameCount;
        }

        internal static void Kill(Object obj)
        {
            // No OnDisable or OnDestroy is called on what is destroyed here, unlike Unity, which
            // calls both.
            obj.destroyed = true;
            if (obj is GameObject g)
            {
                scene.Remove(g);
                g.components.ForEach(c => c.destroyed = true);
            }
            else if (obj is Component c) c.gameObject.components.Remove(c);
        }

        // Calls a script's method by name, private ones included, as Unity finds Start, Update and messages.
        internal static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return m?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }
}

// Declared so that a script's using of it compiles; the scripts use none of its types.
namespace UnityEngine.Rendering { }
