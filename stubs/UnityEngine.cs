// A plain stand-in for the Unity engine, which is not rebuilt.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Component
{
    public static List<GameObject> destroyed = new();
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    /// <summary>
    /// Unlike Unity, which removes the object itself at the end of the frame, this only queues it,
    /// and Example.Frame takes it out of the scene.
    /// </summary>
    public static void Destroy(GameObject obj) => destroyed.Add(obj);

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.tag);
        copy.transform = new() { position = position, rotation = rotation };
        foreach (var component in original.components)
        {
            var clone = (Component)component.MemberwiseClone();
            clone.gameObject = copy;
            if (clone is Animator anim) anim.parameters = new(anim.parameters);
            copy.components.Add(clone);
        }
        return copy;
    }
}

public class GameObject
{
    public static List<GameObject> scene = new();
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();
    public List<Component> components = new();

    public GameObject(string tag = "Untagged")
    {
        this.tag = tag;
        scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public bool CompareTag(string tag) => this.tag == tag;
    public void SetActive(bool value) => activeSelf = value;
}

public class MonoBehaviour : Component { }
public class Collider2D : Component { }
public class Collision2D { public GameObject gameObject; }
public class Font { }
public struct Quaternion { }

public class Transform
{
    public Vector3 position, localScale = Vector3.one, up = new(0, 1, 0), right = new(1, 0, 0);
    public Quaternion rotation;
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    public void AddForce(Vector3 force) => velocity = new(velocity.x + force.x, velocity.y + force.y);
}

public class Animator : Component
{
    public Dictionary<string, object> parameters = new();
    public void SetBool(string name, bool value) => parameters[name] = value;
    public void SetFloat(string name, float value) => parameters[name] = value;
}

public record struct Vector2(float x, float y);

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 one => new(1, 1, 1);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}

public static class Time { public static float deltaTime, realtimeSinceStartup, timeScale = 1; }

public static class Application
{
    public static int loadedLevel;
    public static bool loading;
    /// <summary>
    /// The index is ignored and nothing is loaded. The flag only makes Example.Frame rebuild the
    /// scene.
    /// </summary>
    public static void LoadLevel(int index) => loading = true;
}

public static class Input
{
    public static float horizontal;
    /// <summary>
    /// Names other than Horizontal give 0 here, whereas Unity throws for an axis that is not set
    /// up.
    /// </summary>
    public static float GetAxis(string axisName) => axisName == "Horizontal" ? horizontal : 0;
}

public static class Mathf { public static float Abs(float f) => System.Math.Abs(f); }

public static class Random
{
    static System.Random random = new();
    public static int Range(int min, int max) => random.Next(min, max);
}
