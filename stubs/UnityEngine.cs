// Stand-in for the Unity engine: only the members that src/ calls.
namespace UnityEngine;

public class Object
{
    /// <summary>
    /// Only a null check here; Unity's conversion also gives false for a destroyed object.
    /// </summary>
    public static implicit operator bool(Object o) => o != null;
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class GameObject : Object
{
    readonly List<Component> components = new();
    public Transform transform = new();
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
}

public class Transform
{
    /// <summary>
    /// forward and right are plain fields that ignore rotation, unlike Unity, where both follow it.
    /// </summary>
    public Vector3 position, forward = new(0, 0, 1), right = new(1, 0, 0);
    public Quaternion rotation;
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}

public record struct Quaternion(float x, float y, float z, float w);

public record struct Color(float r, float g, float b);

public static class Time { public static float deltaTime; }

public static class RenderSettings { public static Material skybox; }

public class Material : Dictionary<string, Color>
{
    public void SetColor(string name, Color value) => this[name] = value;
    public Color GetColor(string name) => this[name];
}

public static class Random
{
    public static float Range(float min, float max) => min + (float)System.Random.Shared.NextDouble() * (max - min);
}

public class Animation : Component
{
    string clip;
    public void Rewind(string name) { }
    public void Play(string name) => clip = name;
    public bool IsPlaying(string name) => clip == name;
}
