// Stands in for the Unity engine.
namespace UnityEngine;

public class SerializeField : Attribute { }

public enum KeyCode { Space, UpArrow, DownArrow, RightArrow, LeftArrow }

public static class Input
{
    public static HashSet<KeyCode> held = new(), last = new();

    public static bool GetKey(KeyCode key) => held.Contains(key);

    public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !last.Contains(key);
}

public static class Time
{
    public static float time;
    /// <summary>
    /// The frame time is fixed at 0.05 seconds in this stub, unlike Unity, where deltaTime is the
    /// measured length of the previous frame.
    /// </summary>
    public static float deltaTime = 0.05f;
}

public record struct Vector2(float x, float y)
{
    public static Vector2 up = new(0, 1), down = new(0, -1), left = new(-1, 0), right = new(1, 0);

    public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);

    public override string ToString() => $"({x}, {y})";
}

public struct Quaternion { }

public struct LayerMask
{
    public int value;
}

public class GameObject
{
    public static List<GameObject> scene = new();
    public string tag;
    public int layer;
    public float destroyAt = float.MaxValue;
    public List<Component> components;

    public GameObject(params Component[] components)
    {
        this.components = [.. components];
        foreach (var component in components)
        {
            component.gameObject = this;
        }
    }

    public Transform transform => GetComponent<Transform>();

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public static void Destroy(GameObject obj, float t = 0) => obj.destroyAt = Time.time + t;

    public static GameObject Instantiate(GameObject original, Vector2 position, Quaternion rotation)
    {
        var copy = new GameObject(original.components.Select(c => (Component)c.MemberwiseClone()).ToArray())
            { tag = original.tag, layer = original.layer };
        copy.transform.position = position;
        GameObject.scene.Add(copy);
        return copy;
    }
}

public class Transform : Component
{
    public Vector2 position;
    public Quaternion rotation;

    public void Translate(Vector2 v) => position = new(position.x + v.x, position.y + v.y);
}

public class MonoBehaviour : Component { }

public class Rigidbody2D : Component
{
    public Vector2 velocity;
}

public class Collider2D : Component { }
