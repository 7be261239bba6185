// Stand-in for the Unity engine: what the scripts call, and a loop the host runs a frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }
public class HideInInspector : Attribute { }

public record struct Vector2(float x, float y);

public record struct Vector3(float x, float y, float z)
{
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator *(Vector3 a, float k) => new(a.x * k, a.y * k, a.z * k);
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

/// <summary>
/// Fixed at 0.02 seconds for every frame, unlike Unity, where deltaTime is measured per frame.
/// </summary>
public static class Time { public const float deltaTime = 0.02f; }

public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

public static class Input
{
	public static readonly Dictionary<string, float> keys = new(); // set by the host for one frame
	public static float GetAxisRaw(string axis) => keys.GetValueOrDefault(axis);
	public static bool GetButtonDown(string button) => keys.ContainsKey(button);
}

public class Object
{
	public string name;
	internal bool gone;

	// a destroyed object equals null, as in Unity
	public static bool operator ==(Object a, Object b) => a is null || a.gone ? b is null || b.gone : ReferenceEquals(a, b);
	public static bool operator !=(Object a, Object b) => !(a == b);

	/// <summary>
	/// Marks the object and its components destroyed at once, so it equals null straight away,
	/// while Unity delays destruction until after the current Update loop.
	/// </summary>
	public static void Destroy(GameObject gameObject)
	{
		gameObject.gone = true;
		gameObject.components.ForEach(c => c.gone = true);
	}
	public static void DontDestroyOnLoad(GameObject gameObject) => gameObject.kept = true;

	/// <summary>
	/// The copy keeps the original's name, while Unity appends "(Clone)" to a copy's name.
	/// </summary>
	public static GameObject Instantiate(GameObject original)
	{
		var copy = new GameObject(original.name) { tag = original.tag };
		copy.components.Clear();
		copy.components.AddRange(original.components.Select(c => (Component)c.MemberwiseClone()));
		copy.components.ForEach(c => c.gameObject = copy);
		Engine.Add(copy);
		return copy;
	}
}

public class GameObject : Object
{
	public string tag;
	internal bool kept;
	internal readonly List<Component> components = new();

	/// <summary>
	/// A new object is not in the scene until Engine.Add, while Unity places every new GameObject
	/// in the active scene.
	/// </summary>
	public GameObject(string name)
	{
		this.name = name;
		AddComponent<Transform>();
	}

	public Transform transform => (Transform)components[0];

	public T AddComponent<T>() where T : Component, new()
	{
		var component = new T { gameObject = this };
		components.Add(component);
		return component;
	}

	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public bool CompareTag(string tag) => this.tag == tag;
	public static GameObject FindWithTag(string tag) => Engine.objects.Find(g => !g.gone && g.tag == tag);
}

public class Component : Object
{
	public GameObject gameObject;
	internal bool started;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();

	internal void Send(string message, params object[] args)
	{
		if (!gone) GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
	}
}

public class Transform : Component { public Vector3 position, localScale = new(1, 1, 1); }

public class SpriteRenderer : Component { public bool flipX; }

public class Animator : Component
{
	public Dictionary<string, bool> values; // made by the first SetBool, so a copy never shares its prefab's
	public void SetBool(string name, bool value) => (values ??= new())[name] = value;
}

public enum ForceMode2D { Impulse }

public class Rigidbody2D : Component
{
	public Vector2 velocity;
	public void AddForce(Vector2 force, ForceMode2D mode) => velocity = new(velocity.x + force.x, velocity.y + force.y);
}

public class Collider2D : Component
{
	public Vector2 size = new(1, 1);
	public bool isTrigger;

	internal bool Touches(Collider2D other)
	{
		Vector3 a = transform.position, b = other.transform.position;
		return Math.Abs(a.x - b.x) <= (size.x + other.size.x) / 2 && Math.Abs(a.y - b.y) <= (size.y + other.size.y) / 2;
	}
}

public class Collision2D { public GameObject gameObject; }

public class WaitForSeconds(float seconds) { internal float seconds = seconds; }

public class MonoBehaviour : Component
{
	public void StartCoroutine(IEnumerator routine)
	{
		if (routine.MoveNext()) Engine.routines.Add((this, routine));
	}
}

public static class Engine
{
	public static readonly List<GameObject> objects = new();
	internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> routines = new();

	internal static void Add(GameObject g)
	{
		objects.Add(g);
		foreach (var c in g.components)
		{
			c.Send("Awake");
			c.Send("OnEnable");
		}
	}

	public static void Frame()
	{
		var scripts = objects.SelectMany(g => g.components).ToArray();
		foreach (var c in scripts.Where(c => !c.started))
		{
			c.started = true;
			c.Send("Start");
		}
		Physics(scripts);
		foreach (var c in scripts) c.Send("Update");
		foreach (var r in routines.ToArray())
			if (r.owner.gone || !Waiting(r.routine) && !r.routine.MoveNext()) routines.Remove(r);
		foreach (var c in scripts) c.Send("LateUpdate");
		Input.keys.Clear();
		objects.RemoveAll(g => g.gone);
	}

	static bool Waiting(IEnumerator routine) => routine.Current is WaitForSeconds wait && (wait.seconds -= Time.deltaTime) > 0;

	static void Physics(Component[] scripts)
	{
		foreach (var body in scripts.OfType<Rigidbody2D>())
		{
			body.velocity.y -= 9.81f * Time.deltaTime;
			body.transform.position += new Vector3(body.velocity.x, body.velocity.y, 0) * Time.deltaTime;
		}
		var boxes = scripts.OfType<Collider2D>().ToList();
		foreach (var box in boxes)
			foreach (var other in boxes.Where(o => o != box && box.Touches(o)))
				Contact(box, other);
	}

	static void Contact(Collider2D box, Collider2D other)
	{
		bool trigger = box.isTrigger || other.isTrigger;
		var body = box.GetComponent<Rigidbody2D>();
		// a falling body comes to rest on top of a box that has no body
		if (!trigger && body != null && body.velocity.y <= 0 && other.GetComponent<Rigidbody2D>() == null)
		{
			box.transform.position.y = other.transform.position.y + (other.size.y + box.size.y) / 2;
			body.velocity.y = 0;
		}
		// Sent in every frame the boxes overlap, while Unity sends the enter messages only in the
		// frame contact begins.
		foreach (var c in box.gameObject.components)
			c.Send(trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D", trigger ? other : new Collision2D { gameObject = other.gameObject });
	}
}
