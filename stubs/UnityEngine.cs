// Plain stand-in for the Unity engine: the members the scripts call and a frame step for the start; no physics or drawing.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 right => new(1, 0, 0);
    public static Vector3 zero => default;
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}
public struct Quaternion { public static Quaternion identity => default; }
public enum KeyCode { None, Space, Escape }
public static class Mathf { public static float Abs(float f) => System.Math.Abs(f); }
public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }
public static class Input { internal static KeyCode key; public static bool GetKeyDown(KeyCode k) => k == key; }
/// <summary>
/// Every frame counts as 0.1 s here, unlike Unity, where deltaTime is the measured frame time.
/// </summary>
public static class Time { public static float deltaTime => 0.1f; internal static int frame; }
public static class Application { public static bool quitted; public static void Quit() => quitted = true; }
public static class PlayerPrefs
{
    static readonly Dictionary<string, int> values = new();
    public static void SetInt(string key, int value) => values[key] = value;
    /// <summary>
    /// Writes a PlayerPrefs.txt file of key=value lines, unlike Unity, which stores prefs in a
    /// platform-specific location.
    /// </summary>
    public static void Save() => System.IO.File.WriteAllLines("PlayerPrefs.txt", values.Select(v => v.Key + "=" + v.Value));
}
public class GameObject
{
    public static readonly List<GameObject> scene = new();
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform;
    readonly List<Component> components = new();
    public GameObject(string name, string tag = "Untagged")
    {
        this.name = name; this.tag = tag;
        transform = AddComponent<Transform>();
        scene.Add(this);
    }
    public void SetActive(bool value) => activeSelf = value;
    public bool CompareTag(string t) => tag == t;
    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SendMessage(string method, object arg) => components.ForEach(c => c.Call(method, arg));
    public static void Frame(KeyCode key)
    {
        Input.key = key;
        Time.frame++;
        var behaviours = scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        foreach (var b in behaviours)
        {
            if (!b.started) { b.started = true; b.Call("Start"); }
            b.Call("Update");
        }
        foreach (var b in behaviours)
            foreach (var r in b.routines.Where(r => r.Value <= Time.frame).ToList())
            {
                b.routines.Remove(r.Key);
                b.StartCoroutine(r.Key);
            }
    }
}
public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    internal void Call(string method, params object[] args) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}
public class Transform : Component { public Vector3 position; public void Translate(Vector3 v) => position = position + v; }
public class WaitForSeconds
{
    internal readonly int frames;
    public WaitForSeconds(float seconds) => frames = (int)System.Math.Round(seconds / Time.deltaTime);
}
public class MonoBehaviour : Component
{
    internal bool started;
    internal readonly Dictionary<IEnumerator, int> routines = new();
    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext()) routines[routine] = Time.frame + ((routine.Current as WaitForSeconds)?.frames ?? 1);
    }
    /// <summary>
    /// Creates a bare, always-active object with only the template's name plus "(Clone)", its tag
    /// and the given position. Unity also copies the components and the active state.
    /// </summary>
    public static GameObject Instantiate(GameObject prefab, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(prefab.name + "(Clone)", prefab.tag);
        copy.transform.position = position;
        return copy;
    }
}
/// <summary>
/// These are plain fields: nothing applies velocity or gravity to the transform, unlike Unity's
/// physics.
/// </summary>
public class Rigidbody : Component { public Vector3 velocity; public bool useGravity; }
public class Animator : Component { public readonly List<string> triggers = new(); public void SetTrigger(string name) => triggers.Add(name); }
public class AudioSource : Component { public int plays; public void Play() => plays++; }
public class Collision { public GameObject gameObject; }
