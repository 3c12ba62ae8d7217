// A plain stand-in for the Unity engine, not the engine: only what the scripts call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public record struct Vector2(float x, float y);

public record struct Vector3(float x, float y, float z) {
    public static readonly Vector3 forward = new(0, 0, 1), up = new(0, 1, 0);
    public static Vector3 operator -(Vector3 v) => v * -1;
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public override string ToString() => $"({x}, {y}, {z})";
}

public record struct Quaternion(float degrees);
public record struct Ray(Vector3 origin);
public record struct RaycastHit(Collider collider, Transform transform);
public record Collision(GameObject gameObject);

public record struct Rect(float x, float y, float width, float height) {
    public bool Contains(Vector3 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
}

public class Object {
    public string name;
    /// <summary>
    /// Only marks a GameObject with the earliest removal time and casts its argument, so a
    /// component cannot be passed, unlike Unity, which can destroy components too.
    /// </summary>
    public static void Destroy(Object obj, float t) => ((GameObject)obj).doomedAt ??= Time.time + t;

    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
        var from = ((Component)original).gameObject;
        var copy = new GameObject(from.name + "(Clone)") { transform = new() { position = position, rotation = rotation } };
        copy.components = from.components.ConvertAll(c => (Component)c.MemberwiseClone());
        copy.components.ForEach(c => c.gameObject = copy);
        return copy.components[from.components.IndexOf((Component)original)];
    }
}

public class GameObject : Object {
    public static List<GameObject> scene = new();
    public List<Component> components = new();
    public Transform transform = new();
    public float? doomedAt;
    public GameObject(string name) { this.name = name; scene.Add(this); }
    public static GameObject Find(string name) => scene.Find(g => g.name == name);
    public Renderer renderer => GetComponent<Renderer>();
    public Collider collider => GetComponent<Collider>();
    public GUIText guiText => GetComponent<GUIText>();
    public Rigidbody rigidbody => GetComponent<Rigidbody>();
    public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

    public Component AddComponent(Type type) {
        var c = (Component)Activator.CreateInstance(type);
        c.gameObject = this;
        components.Add(c);
        return c;
    }

    public void SendMessage(string methodName, object value = null) {
        foreach (var c in components.ToArray()) {
            var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(c, m.GetParameters().Length > 0 ? new[] { value } : null);
        }
    }
}

public class Component : Object {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public Camera camera => GetComponent<Camera>();
    public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class Behaviour : Component { public bool enabled = true; }
public class MonoBehaviour : Behaviour { }
public class Renderer : Behaviour { }
public class GUIText : Behaviour { }
public class Collider : Behaviour { public bool isTrigger; }
public class Rigidbody : Component { public bool isKinematic; }
public class Texture : Object { }
public class GUIStyle { }
public enum ScaleMode { StretchToFill }

/// <summary>
/// Uses the screen point itself as the ray origin, where Unity projects it into the world through
/// the camera.
/// </summary>
public class Camera : Behaviour { public Ray ScreenPointToRay(Vector3 position) => new(position); }

public class Rigidbody2D : Component {
    public void AddForce(Vector2 force) => Console.WriteLine($"{gameObject.name} force ({force.x}, {force.y})");
}

public class Animator : Behaviour {
    static List<string> names = new();

    /// <summary>
    /// Returns the name's index in a shared list, where Unity returns a hash of the name.
    /// </summary>
    public static int StringToHash(string name) {
        if (!names.Contains(name))
            names.Add(name);
        return names.IndexOf(name);
    }

    public void SetTrigger(int id) => Console.WriteLine($"{gameObject.name} trigger {names[id]}");
    public void SetBool(string name, bool value) => Console.WriteLine($"{gameObject.name} {name} {value}");
}

public class Transform {
    public Vector3 position;
    public Quaternion rotation;

    public void Translate(Vector3 v) {
        float a = rotation.degrees * MathF.PI / 180, cos = MathF.Cos(a), sin = MathF.Sin(a);
        position = new(position.x + v.x * cos + v.z * sin, position.y + v.y, position.z + v.z * cos - v.x * sin);
    }

    public void Rotate(Vector3 axis, float angle) => rotation.degrees += axis.y * angle;
}

public static class Physics {
    /// <summary>
    /// Ignores direction and hits the first enabled collider whose 100 by 40 box around its object
    /// holds the ray origin, unlike Unity, which casts along the ray against the real collider
    /// shapes.
    /// </summary>
    public static bool Raycast(Ray ray, out RaycastHit hit) {
        var c = GameObject.scene.Find(g => g.collider?.enabled == true
            && new Rect(g.transform.position.x - 50, g.transform.position.y - 20, 100, 40).Contains(ray.origin))?.collider;
        hit = new(c, c?.transform);
        return c != null;
    }
}

public static class Screen { public static int width = 800, height = 600; }
public static class Time { public static float deltaTime = 0.02f, time; }

public static class Input {
    public static Vector3 mousePosition;
    public static bool down;
    /// <summary>
    /// Ignores which button is asked for, unlike Unity.
    /// </summary>
    public static bool GetMouseButtonDown(int button) => down;
    public static bool GetButtonDown(string buttonName) => down;
}

public static class Random {
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class GUI {
    public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) => Console.WriteLine("DrawTexture " + image.name);
    public static bool Button(Rect position, string text, GUIStyle style) => Input.down && position.Contains(Input.mousePosition);
}

public static class Application {
    public static void LoadLevel(string name) => Console.WriteLine("LoadLevel " + (Engine.level = name));
    public static void Quit() => Console.WriteLine("Quit");
}

// Not Unity's: the frame loop; new objects Awake and Start as a frame ends.
public static class Engine {
    public static string level;
    static HashSet<GameObject> started = new();

    public static void Frame(Action<string> build) {
        foreach (var message in new[] { "Update", "OnGUI" })
            Array.ForEach(GameObject.scene.ToArray(), go => go.SendMessage(message));
        Input.down = false;
        Time.time += Time.deltaTime;
        GameObject.scene.RemoveAll(g => g.doomedAt <= Time.time);
        if (level != null) {
            GameObject.scene.Clear();
            build(level);
            level = null;
        }
        var fresh = GameObject.scene.FindAll(started.Add);
        foreach (var message in new[] { "Awake", "Start" })
            fresh.ForEach(go => go.SendMessage(message));
    }
}
