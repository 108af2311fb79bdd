// Stand-in for the Unity player, which is not on these machines: the scenes that the start
// registers, scene loading and the frame loop that sends the scripts their messages. It renders
// nothing; it keeps what OnGUI drew in the last frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<string> sceneNames = new List<string>();
		static List<Action> sceneBuilders = new List<Action>();
		public static List<GameObject> objects = new List<GameObject>();
		public static List<(string kind, string text, Rect rect)> drawn = new List<(string, string, Rect)>();
		public static bool quit;
		internal static int pendingLevel = -1;
		internal static string key;
		internal static Vector2? tap;
		internal static Touch[] touches = new Touch[0];
		internal static List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
		static bool fingerDown;
		static Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		public static void AddScene(string name, Action build)
		{
			sceneNames.Add(name);
			sceneBuilders.Add(build);
		}

		// Drops every object that DontDestroyOnLoad did not keep, builds the scene, then wakes the
		// objects that it created active.
		public static void LoadScene(int index)
		{
			objects = objects.FindAll(o => o.kept);
			invokes.RemoveAll(i => !i.target.gameObject.kept);
			Application.loadedLevel = index;
			Time.levelLoadTime = Time.time;
			int first = objects.Count;
			sceneBuilders[index]();
			foreach (GameObject o in objects.GetRange(first, objects.Count - first))
				if (o.activeInHierarchy)
					Wake(o, false);
		}

		// Awake the first time an object is active, OnEnable each time it becomes active.
		internal static void Wake(GameObject o, bool again)
		{
			foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToArray())
			{
				if (o.destroyed || (b.awoken && !again))
					continue;
				if (!b.awoken)
				{
					b.awoken = true;
					Send(b, "Awake");
				}
				if (b.enabled && !o.destroyed)
					Send(b, "OnEnable");
			}
		}

		internal static void Activated(GameObject root)
		{
			foreach (GameObject o in objects.ToArray())
				if (o.IsIn(root) && o.activeInHierarchy)
					Wake(o, true);
		}

		// One frame of 1/60 s game time: Start, Update, the Invokes that are due, OnGUI, then the
		// level load that the frame asked for. key is a key or button held for this frame; touch
		// is a finger at a point in GUI coordinates, moved by move, and this frame's IMGUI tap.
		public static void Frame(string key = null, Vector2? touch = null, Vector2 move = default(Vector2))
		{
			Engine.key = key;
			tap = touch;
			if (touch is Vector2 at)
			{
				TouchPhase phase = move.x != 0f || move.y != 0f ? TouchPhase.Moved : fingerDown ? TouchPhase.Stationary : TouchPhase.Began;
				touches = new[] { new Touch { position = new Vector2(at.x, Screen.height - at.y), deltaPosition = new Vector2(move.x, -move.y), phase = phase } };
			}
			fingerDown = touch != null;
			Time.deltaTime = Time.timeScale / 60f;
			Time.time += Time.deltaTime;
			Broadcast("Start");
			Broadcast("Update");
			foreach (var due in invokes.FindAll(i => i.time <= Time.time))
			{
				invokes.Remove(due);
				Send(due.target, due.method);
			}
			drawn.Clear();
			Broadcast("OnGUI");
			Engine.key = null;
			tap = null;
			touches = new Touch[0];
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				LoadScene(level);
			}
		}

		static void Broadcast(string message)
		{
			var running = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
			foreach (MonoBehaviour b in running)
			{
				if (b.gameObject.destroyed || !b.gameObject.activeInHierarchy || !b.enabled)
					continue;
				if (message != "Start")
					Send(b, message);
				else if (!b.started)
				{
					b.started = true;
					Send(b, message);
				}
			}
		}

		static void Send(MonoBehaviour b, string message)
		{
			var key = (b.GetType(), message);
			if (!messages.TryGetValue(key, out MethodInfo method))
				messages[key] = method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null)
				Call(b, method);
		}

		// Like Unity, an exception in a script is logged and the game goes on.
		public static void Call(object target, MethodInfo method)
		{
			try
			{
				method.Invoke(target, null);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}
	}
}
