// Stand-in for the Unity engine's components and services (UnityEngine, UnityEngine.UI): sound, cameras,
// animation, text, physics bodies, IMGUI, input, time, levels, screen and PlayerPrefs. Nothing is drawn or
// heard: each keeps the state the scripts set, so a test or the player can read it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool isPlaying;
		public static AudioClip lastClipAtPoint;
		/// <summary>
		/// Unity clears isPlaying when the clip ends; this stub never clears it, and nothing is
		/// heard.
		/// </summary>
		public void Play() { isPlaying = true; }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { lastClipAtPoint = clip; }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public class Camera : Behaviour { }

	public class Animation : Behaviour
	{
		public string playing;
		public void Play(string animation) { playing = animation; }
		public void Stop(string animation) { if (playing == animation) playing = null; }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public enum RigidbodyConstraints { None = 0, FreezeRotationY = 32, FreezeRotation = 112 }

	public class Rigidbody : Component
	{
		/// <summary>
		/// Unity's physics moves the body by its velocity; this stub only stores the value.
		/// </summary>
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
	}

	// An axis-aligned box at its object's position; a size of zero means the object's scale.
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size;
		internal Vector3 min { get { return transform.position - Extents; } }
		internal Vector3 max { get { return transform.position + Extents; } }
		Vector3 Extents { get { return (size == Vector3.zero ? transform.localScale : size) / 2; } }
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// The nearest box that the ray enters within maxDistance; a box holding the origin is not entered.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float best = maxDistance;
			Vector3 d = direction.normalized;
			foreach (Collider c in Engine.Colliders())
			{
				float enter = 0, exit = float.MaxValue;
				float[] o = { origin.x, origin.y, origin.z }, v = { d.x, d.y, d.z };
				Vector3 min = c.min, max = c.max;
				float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
				for (int i = 0; i < 3 && enter <= exit; i++)
				{
					if (Math.Abs(v[i]) < 1e-9f)
					{
						if (o[i] < lo[i] || o[i] > hi[i]) enter = float.MaxValue;
						continue;
					}
					float t1 = (lo[i] - o[i]) / v[i], t2 = (hi[i] - o[i]) / v[i];
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (enter > 0 && enter <= exit && enter <= best)
				{
					best = enter;
					hitInfo.collider = c;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class Texture2D : Object
	{
		public int width, height;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class GUIStyle { }

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture2D image) { }
		public static bool Button(Rect position, string text, GUIStyle style) { return Engine.click.HasValue && position.Contains(Engine.click.Value); }
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		public static Vector3 acceleration;
		public static bool GetKeyDown(KeyCode key) { return Engine.keys.Contains(key); }
	}

	public static class Time
	{
		public static float deltaTime, timeScale = 1, time, timeSinceLevelLoad;
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed size, where Unity reports the real screen.
		/// </summary>
		public static int width = 1024, height = 571, sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum AndroidActivityIndicatorStyle { Large = 0 }

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() { }
	}

	public static class Application
	{
		public static int loadedLevel;
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }
		public static AsyncOperation LoadLevelAsync(int index) { LoadLevel(index); return new AsyncOperation(); }
		public static void Quit() { Engine.quit = true; Debug.Log("Application.Quit"); }
		/// <summary>
		/// Only logs the address; Unity would open it.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Report("" + message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	// Int keys in memory; Save writes them as key=value lines to the file the host names in Load.
	public static class PlayerPrefs
	{
		/// <summary>
		/// Only ints are kept here, unlike Unity, which also stores floats and strings.
		/// </summary>
		static Dictionary<string, int> values = new Dictionary<string, int>();
		static string file;
		public static int GetInt(string key) { int v; return values.TryGetValue(key, out v) ? v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
		public static void Save() { if (file != null) File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value)); }
		public static string Dump() { return string.Join(" ", values.OrderBy(p => p.Key).Select(p => p.Key + "=" + p.Value)); }

		public static void Load(string path)
		{
			file = path;
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path))
					values[line.Split('=')[0]] = int.Parse(line.Split('=')[1]);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public RectTransform rectTransform { get { return transform as RectTransform ?? gameObject.AddComponent<RectTransform>(); } }
	}
}
