// Stand-in for the Unity engine: what the scripts and the example call, and a plain frame loop.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	public string name;

	/// <summary>
	/// Makes an empty object named with "(Clone)"; Unity's Instantiate copies the original with its
	/// components.
	/// </summary>
	public static Object Instantiate(Object original) => new GameObject(original.name + "(Clone)");
}

public class GameObject : Object
{
	private readonly List<Component> components = new();
	public readonly Transform transform = new();
	public bool activeSelf = true;

	public GameObject(string name)
	{
		this.name = name;
		Engine.objects.Add(this);
	}

	public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

	public void SetActive(bool value) => activeSelf = value;

	public T AddComponent<T>() where T : Component, new()
	{
		T component = new T { gameObject = this };
		components.Add(component);
		return component;
	}

	public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

	internal MonoBehaviour[] behaviours => components.OfType<MonoBehaviour>().ToArray();

	public void SendMessage(string methodName, object value = null)
	{
		foreach (MonoBehaviour b in behaviours) b.Call(methodName, value);
	}
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Animation animation => gameObject.GetComponent<Animation>();
}

public class Transform
{
	/// <summary>
	/// Angles are kept as set; Unity's eulerAngles reads back normalized to 0 to 360.
	/// </summary>
	public Vector3 position, eulerAngles;
}

public class Animation : Component
{
	public bool isPlaying;

	/// <summary>
	/// Only sets a flag that stays true; Unity plays the default clip, and isPlaying turns false
	/// when it ends.
	/// </summary>
	public void Play() => isPlaying = true;
}

public class MonoBehaviour : Component
{
	internal bool started;

	private MethodInfo Method(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

	internal void Call(string name, object value = null)
	{
		MethodInfo method = Method(name);
		// A missing method is skipped silently, whereas Unity's SendMessage by default logs an
		// error when nothing receives it.
		method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
	}

	public void Invoke(string methodName, float time) => Run(Delay(methodName, time));

	public void StartCoroutine(string methodName) => Run((IEnumerator)Method(methodName).Invoke(this, null));

	private IEnumerator Delay(string methodName, float time)
	{
		yield return new WaitForSeconds(time);
		Call(methodName);
	}

	private static void Run(IEnumerator routine)
	{
		int due = 0;
		Func<bool> step = () =>
		{
			if (Engine.frame < due) return true;
			if (!routine.MoveNext()) return false;
			due = Engine.frame + Engine.Frames((routine.Current as WaitForSeconds)?.seconds ?? 0);
			return true;
		};
		if (step()) Engine.tasks.Add(step);
	}
}

public class WaitForSeconds
{
	internal readonly float seconds;

	public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public struct Vector3
{
	public float x, y, z;

	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

	public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new Vector3(a.x * (1 - t) + b.x * t, a.y * (1 - t) + b.y * t, a.z * (1 - t) + b.z * t);

	public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
}

public static class Debug
{
	public static void Log(object message) => Console.WriteLine(message);
}

public static class Resources
{
	public static Object Load(string path) => File.Exists(Path.Combine(AppContext.BaseDirectory, "src/Resources", path + ".prefab")) ? new Object { name = path } : null;
}

// The frame loop: frames of 0.1 s run Start, Update, then the Invokes, coroutines and tweens due.
public static class Engine
{
	public static readonly List<GameObject> objects = new();
	internal static readonly List<Func<bool>> tasks = new();
	internal static int frame;

	internal static int Frames(float seconds) => Math.Max(1, (int)Math.Round(seconds * 10));

	public static void Clear()
	{
		objects.Clear(); tasks.Clear();
	}

	public static void Play(float seconds)
	{
		for (int n = Frames(seconds); n > 0; n--)
		{
			frame++;
			MonoBehaviour[] active = objects.Where(o => o.activeSelf).SelectMany(o => o.behaviours).ToArray();
			foreach (MonoBehaviour b in active.Where(b => !b.started))
			{
				b.started = true;
				b.Call("Start");
			}
			foreach (MonoBehaviour b in active) b.Call("Update");
			foreach (Func<bool> task in tasks.ToArray())
				if (!task()) tasks.Remove(task);
		}
	}
}
