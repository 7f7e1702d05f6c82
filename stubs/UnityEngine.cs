// A plain stand-in for Unity; Player runs a scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	public string name;

	/// <summary>
	/// This removes the object at once and only takes GameObjects, unlike Unity, which delays
	/// destruction to the end of the frame.
	/// </summary>
	public static void Destroy(Object obj) => Player.scene.Remove((GameObject)obj);

	public static T FindObjectOfType<T>() => Player.scene.SelectMany(o => o.components).OfType<T>().FirstOrDefault();

	public static void Instantiate(GameObject original, Vector3 position, Quaternion rotation)
	{
		var copy = new GameObject(original.tag, [.. original.components.Skip(1).Select(c => (Component)c.MemberwiseClone())]);
		copy.transform.position = position;
		Player.scene.Add(copy);
		copy.SendMessage("Start");
	}
}

public class GameObject : Object
{
	public string tag;
	public Transform transform = new();
	public Component[] components;

	public GameObject(string tag, params Component[] components)
	{
		this.tag = tag;
		this.components = [transform, .. components];
		foreach (var component in this.components)
			component.gameObject = this;
	}

	/// <summary>
	/// An undefined tag gives null in this stub, unlike Unity, which throws.
	/// </summary>
	public static GameObject FindGameObjectWithTag(string tag) => Player.scene.FirstOrDefault(o => o.tag == tag);

	public void SendMessage(string methodName)
	{
		foreach (var component in components)
			component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, []);
	}
}

public class Component : Object
{
	public GameObject gameObject;

	public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component
{
	public void StartCoroutine(IEnumerator routine) => Player.Resume(routine);
}

public class Transform : Component
{
	public Vector3 position;
	public Transform[] children;

	public Transform GetChild(int index) => children[index];
}

public class Camera
{
	public static Camera main = new();

	public Vector3 ScreenToWorldPoint(Vector3 position) => position;
}

public class AudioClip : Object
{
	public float length;
}

public class AudioSource : Component
{
	public AudioClip clip;
	public bool loop;
	double end;

	public bool isPlaying => Player.time < end;

	/// <summary>
	/// Loop is ignored here, so isPlaying turns false after one clip length, unlike Unity.
	/// </summary>
	public void Play() => end = Player.time + clip.length;
}

public record struct Vector3(float x, float y, float z);

public struct Quaternion
{
	public static Quaternion identity;
}

public record WaitForSeconds(float seconds);

public static class Screen
{
	public static int width = 800, height = 600, sleepTimeout;
}

public static class SleepTimeout
{
	public const int NeverSleep = -1;
}

public static class Debug
{
	public static void Log(object message) => Console.WriteLine(message);
}

public static class Random
{
	public static int Range(int min, int max) => System.Random.Shared.Next(Math.Min(min, max), Math.Max(min, max));
}

public static class Resources
{
	public static Dictionary<string, Object> assets = new();

	/// <summary>
	/// A missing path throws here, unlike Unity, which returns null.
	/// </summary>
	public static Object Load(string path) => assets[path];

	public static Object[] LoadAll(string path, Type type) => [.. assets.Keys.Where(key => key.StartsWith(path + "/")).Select(Load).Where(type.IsInstanceOfType)];
}

public static class Player
{
	public static double time;
	public static List<GameObject> scene;
	static List<(IEnumerator routine, double at)> waiting;

	public static void Load(params GameObject[] objects)
	{
		scene = [.. objects];
		waiting = new();
		scene.ForEach(o => o.SendMessage("Start"));
	}

	public static void Resume(IEnumerator routine)
	{
		if (routine.MoveNext())
			waiting.Add((routine, time + ((WaitForSeconds)routine.Current).seconds));
	}

	public static void Run(float seconds)
	{
		for (int i = 0; i < seconds * 10; i++)
		{
			time += 0.1;
			scene.ForEach(o => o.SendMessage("Update"));
			foreach (var w in waiting.ToArray())
				if (w.at < time + 0.05 && waiting.Remove(w))
					Resume(w.routine);
		}
	}
}
