// Stand-in for Unity's Application, PlayerPrefs, Time, Input, Screen, Resources, Debug, audio,
// Camera, Physics and asset types, with only the members that the game calls. There is no
// device: the start feeds the input, and nothing is played or rendered.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel;
		public static int targetFrameRate;
		public static string loadedLevelName { get { return Engine.sceneNames[loadedLevel]; } }

		// The load takes effect at the end of the frame.
		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = index;
		}

		public static void LoadLevel(string name)
		{
			LoadLevel(Engine.sceneNames.IndexOf(name));
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}

		public static void Quit()
		{
			PlayerPrefs.Save();
			Engine.quit = true;
		}
	}

	// Kept in one file as key=value lines: read at launch, written on Save and on Quit.
	public static class PlayerPrefs
	{
		public static SortedDictionary<string, int> values = new SortedDictionary<string, int>();
		static string file;

		public static void Load(string path)
		{
			file = path;
			if (File.Exists(path))
				foreach (string[] pair in File.ReadAllLines(path).Select(l => l.Split('=')))
					values[pair[0]] = int.Parse(pair[1]);
		}

		public static void Save()
		{
			File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return values.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}
	}

	public static class Time
	{
		public static float time, deltaTime, timeScale = 1f;
		internal static float levelLoadTime;
		public static float timeSinceLevelLoad { get { return time - levelLoadTime; } }
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	// position and deltaPosition have Unity's bottom-left origin.
	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches { get { return Engine.touches; } }

		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.key == key.ToString();
		}

		public static bool GetButton(string buttonName)
		{
			return Engine.key == buttonName;
		}
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class Resources
	{
		// A Texture2D for a file of that name in Resources/ beside the game, null where there is none.
		// As in Unity, the case of the name does not count: the files have lower-case names.
		public static Object Load(string path)
		{
			return File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path.ToLowerInvariant() + ".png")) ? new Texture2D { name = path } : null;
		}
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Sprite : Object { }
	public class AudioClip : Object { }

	public static class AudioListener
	{
		public static bool pause;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void PlayOneShot(AudioClip clip) { }

		public void Play()
		{
			isPlaying = true;
		}

		public void Pause()
		{
			isPlaying = false;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
	}

	public class Collider : Component { }

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
	}

	public static class Physics
	{
		// The nearest sphere of an active object that the ray enters within maxDistance.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit { distance = maxDistance };
			direction = direction.normalized;
			foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
				foreach (SphereCollider sphere in o.components.OfType<SphereCollider>())
				{
					Vector3 toCenter = o.transform.position + sphere.center - origin;
					float along = Vector3.Dot(toCenter, direction);
					float apart = Vector3.Dot(toCenter, toCenter) - along * along;
					if (apart > sphere.radius * sphere.radius)
						continue;
					float distance = along - Mathf.Sqrt(sphere.radius * sphere.radius - apart);
					if (distance >= 0f && distance <= hitInfo.distance)
						hitInfo = new RaycastHit { point = origin + direction * distance, distance = distance, collider = sphere };
				}
			return hitInfo.collider != null;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}
}
