// A plain stand-in for Unity, the host that loads the game's scripts: only the members they use, and
// Scene, the host's part that runs them. Nothing moves by itself, nothing is drawn, and no physics or
// collision detection runs: the host hands in frames, keys and contacts.
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { None, A, D }
public enum ForceMode2D { Impulse }

public record struct Vector2(float x, float y)
{
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

// Holds its Euler angles in degrees.
public record struct Quaternion(Vector3 eulerAngles)
{
    public static Quaternion identity;
}

public static class Mathf
{
    public const float PI = MathF.PI;
    public static float Cos(float f) => MathF.Cos(f);
    public static float Sin(float f) => MathF.Sin(f);
}

public static class Time
{
    public static float deltaTime, timeScale = 1;
}

public static class Input
{
    internal static KeyCode key;
    public static bool GetKeyDown(KeyCode k) => k == key;
}

// The scene of live objects, and the frames and contacts that the host hands in.
public static class Scene
{
    public static List<GameObject> live = new();

    public static void Add(GameObject g)
    {
        live.Add(g);
        foreach (var b in g.Behaviours()) Call(b, "Awake");
    }

    // Start runs once, before a behaviour's first Update; objects added during the frame wait for the next.
    public static void Frame(float length, KeyCode key)
    {
        Time.deltaTime = length * Time.timeScale;
        Input.key = key;
        foreach (var g in live.ToArray())
            foreach (var b in g.Behaviours())
            {
                if (!b.started) Call(b, "Start");
                b.started = true;
                Call(b, "Update");
            }
    }

    public static void Touch(GameObject a, GameObject b)
    {
        foreach (var (x, y) in new[] { (a, b), (b, a) })
            foreach (var s in x.Behaviours()) Call(s, "OnCollisionEnter2D", new Collision2D { gameObject = y });
    }

    static void Call(object o, string name, params object[] args) =>
        o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(o, args);
}

public class GameObject
{
    public string name, tag;
    public Transform transform;
    List<Component> parts = new();

    public GameObject(string name = "", string tag = "")
    {
        this.name = name;
        this.tag = tag;
        transform = AddComponent<Transform>();
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        parts.Add(c);
        return c;
    }

    public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();
    internal IEnumerable<MonoBehaviour> Behaviours() => parts.OfType<MonoBehaviour>();
    public static GameObject Find(string name) => Scene.live.Find(g => g.name == name);
    public static GameObject[] FindGameObjectsWithTag(string tag) => Scene.live.Where(g => g.tag == tag).ToArray();

    // Copies the object with its components and children, as Instantiate does.
    internal GameObject Copy()
    {
        var g = (GameObject)MemberwiseClone();
        g.parts = parts.Select(c => c.Copy(g)).ToList();
        g.transform = g.GetComponent<Transform>();
        g.transform.children = transform.children.Select(t => t.gameObject.Copy().transform).ToList();
        return g;
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    internal Component Copy(GameObject g)
    {
        var c = (Component)MemberwiseClone();
        c.gameObject = g;
        return c;
    }
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    public List<Transform> children = new();
    public void Rotate(Vector3 angles) => rotation.eulerAngles += angles;
    public Transform GetChild(int i) => children[i];
    public void SetParent(Transform p) => p.children.Add(this);
}

public class MonoBehaviour : Component
{
    internal bool started;

    public static GameObject Instantiate(GameObject prefab, Vector3 position, Quaternion rotation)
    {
        var g = prefab.Copy();
        g.transform.position = position;
        g.transform.rotation = rotation;
        Scene.Add(g);
        return g;
    }

    // The object leaves the scene but stays readable.
    public static void Destroy(GameObject g) => Scene.live.Remove(g);
}

// Mass is 1: an impulse adds to the velocity as it is.
public class Rigidbody2D : Component
{
    public Vector2 velocity;

    public void AddForce(Vector2 force, ForceMode2D mode)
    {
        velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
    }
}

public class Collision2D
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

// Keeps its points; draws nothing.
public class LineRenderer : Component
{
    Vector3[] points = new Vector3[0];
    public int positionCount { get => points.Length; set => Array.Resize(ref points, value); }
    public void SetPosition(int i, Vector3 p) => points[i] = p;
    public Vector3 GetPosition(int i) => points[i];
}
