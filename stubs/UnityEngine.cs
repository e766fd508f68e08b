// A plain stand-in for the Unity engine, which no registry serves.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	public string name;
	/// <summary>
	/// Removes the GameObject from the scene at once, and destroying a component does nothing here;
	/// Unity defers destruction to the end of the frame and can destroy components.
	/// </summary>
	public static void Destroy (Object obj) => Scene.objects.Remove (obj as GameObject);
}

public class Component : Object
{
	public GameObject gameObject;
	internal void Call (string method) => GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
}

public class MonoBehaviour : Component
{
	public void Invoke (string method, float delay) => Scene.invokes.Enqueue (() => Call (method), Time.time + delay);
}

public class GameObject : Object
{
	public string tag;
	internal List<Component> components = new ();

	public GameObject (string name)
	{
		this.name = name;
		Scene.objects.Add (this);
	}

	public T AddComponent<T> () where T : Component, new ()
	{
		components.Add (new T { gameObject = this });
		return (T)components[^1];
	}

	public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
	public static GameObject FindGameObjectWithTag (string tag) => Scene.objects.Find (o => o.tag == tag);

	public void SendMessage (string method, SendMessageOptions options)
	{
		Debug.Log (name + " <- " + method);
		components.ForEach (c => c.Call (method));
	}
}

public static class Scene
{
	public static List<GameObject> objects = new ();
	internal static PriorityQueue<System.Action, float> invokes = new ();
	static HashSet<Component> started = new ();

	public static void Step (float seconds)
	{
		Time.time += seconds * Time.timeScale;
		while (invokes.TryPeek (out _, out var due) && due <= Time.time)
			invokes.Dequeue () ();
		foreach (var b in objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ()) {
			if (started.Add (b))
				b.Call ("Start");
			b.Call ("Update");
		}
	}
}

public enum SendMessageOptions { DontRequireReceiver }
public enum TouchPhase { Began, Ended }
public enum KeyCode { Escape }
public enum RuntimePlatform { WindowsPlayer, Android, IPhonePlayer }

public class Texture2D { }

public class GUITexture : Component
{
	public Texture2D texture;
	public RectangleF pixelInset;
	public bool HitTest (PointF position) => pixelInset.Contains (position);
}

public class AudioSource : Component
{
	public void Play () => Debug.Log (gameObject.name + " plays its sound");
}

public struct Touch { public TouchPhase phase; public PointF position; public int fingerId; }

public static class Input
{
	public static Touch[] touches = { };
	public static KeyCode? keyHeld;
	public static int touchCount => touches.Length;
	public static bool GetKey (KeyCode key) => key == keyHeld;
}

public static class Application
{
	public static RuntimePlatform platform;
	public static bool hasQuit;
	public static string openedURL;
	/// <summary>
	/// These only record the call here, where Unity would close the player or open the URL.
	/// </summary>
	public static void Quit () => hasQuit = true;
	public static void OpenURL (string url) => openedURL = url;
}

public static class Time { public static float time, timeScale = 1; }

public static class Resources { public static void UnloadUnusedAssets () { } }

public static class Debug
{
	public static void Log (object message) => System.Console.WriteLine (message);
}
