// Stand-in for the Unity engine's plain types and services: vectors, time, PlayerPrefs (kept in
// memory), logging, scene loading, web requests, textures, audio and settings. Nothing is drawn or
// heard; the state is kept so that scripts and tests can read it.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y + z * z); }
		}

		public Vector3 normalized
		{
			get { return magnitude > 0f ? this * (1f / magnitude) : this; }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 toTarget = target - current;
			return toTarget.magnitude <= maxDistanceDelta ? target : current + toTarget.normalized * maxDistanceDelta;
		}
	}

	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Rect
	{
		public float x;

		public float y;

		public float width;

		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color
	{
		public float r;

		public float g;

		public float b;

		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;

		/// <summary>
		/// Nothing in this stub advances these plain fields; in Unity they are read-only and the
		/// engine advances them each frame.
		/// </summary>
		public static float deltaTime;

		public static float time;

		public static float realtimeSinceStartup;
	}

	public static class Random
	{
		private static System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class PlayerPrefs
	{
		private static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return values.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return values.TryGetValue(key, out object value) && value is string s ? s : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			values.Remove(key);
		}

		public static void DeleteAll()
		{
			values.Clear();
		}

		public static void Save()
		{
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		public static int loadedLevel;

		public static string loadedLevelName = string.Empty;

		/// <summary>
		/// The address that OpenURL was last given (the stand-in's own record).
		/// </summary>
		public static string openedURL;

		/// <summary>
		/// A test may set NotReachable.
		/// </summary>
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static void LoadLevel(int index)
		{
			Load(index, string.Empty);
		}

		/// <summary>
		/// No scene list is built here, so a scene loaded by name has no index (-1).
		/// </summary>
		public static void LoadLevel(string name)
		{
			Load(-1, name);
		}

		private static void Load(int index, string name)
		{
			Debug.Log("Load scene " + (name == string.Empty ? index.ToString() : name));
			// The scene changes within the call, and every unkept object is gone before LoadLevel
			// returns; Unity finishes a scene load at the end of the frame.
			foreach (GameObject go in GameObject.all.ToArray())
			{
				if (!go.IsKept())
				{
					Object.Destroy(go);
				}
			}
			loadedLevel = index;
			loadedLevelName = name;
		}

		public static void OpenURL(string url)
		{
			Debug.Log("Open " + url);
			openedURL = url;
		}
	}

	/// <summary>
	/// A web request made at once, when it is created; a coroutine that yields it goes on next frame.
	/// </summary>
	public class WWW
	{
		private static HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

		public string error;

		public byte[] bytes = new byte[0];

		public WWW(string url)
		{
			try
			{
				HttpResponseMessage response = client.GetAsync(url).Result;
				bytes = response.Content.ReadAsByteArrayAsync().Result;
				if (!response.IsSuccessStatusCode)
				{
					error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				error = e.GetBaseException().Message;
			}
		}

		public string text
		{
			get { return Encoding.UTF8.GetString(bytes); }
		}

		/// <summary>
		/// Takes a PNG's size from its header; other data leaves the texture as it was.
		/// </summary>
		public void LoadImageIntoTexture(Texture2D texture)
		{
			// Unity decodes PNG and JPG pixels; this stub only reads a PNG's width and height from
			// its header.
			if (bytes.Length < 24 || Encoding.ASCII.GetString(bytes, 1, 3) != "PNG")
			{
				return;
			}
			texture.width = bytes[16] << 24 | bytes[17] << 16 | bytes[18] << 8 | bytes[19];
			texture.height = bytes[20] << 24 | bytes[21] << 16 | bytes[22] << 8 | bytes[23];
		}
	}

	public class Texture2D : Object
	{
		public int width;

		public int height;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture;

		public Rect rect;

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			// The pivot is ignored, while Unity keeps it on the sprite.
			return new Sprite { texture = texture, rect = rect };
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public enum AudioRolloffMode
	{
		Logarithmic,
		Linear,
		Custom
	}

	public class AudioSource : Behaviour
	{
		public bool playOnAwake = true;

		public float spatialBlend;

		public AudioRolloffMode rolloffMode;

		public bool loop;

		public AudioClip clip;

		public float volume = 1f;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			// Nothing ends playback here, so isPlaying stays true until Stop; in Unity it turns
			// false when a clip that does not loop ends.
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public static class RenderSettings
	{
		public static bool fog = true;
	}

	public static class QualitySettings
	{
		private static int level;

		public static void SetQualityLevel(int index)
		{
			level = index;
		}

		public static int GetQualityLevel()
		{
			return level;
		}
	}

	public static class Input
	{
		/// <summary>
		/// The pointer's position; a test may move it.
		/// </summary>
		public static Vector3 mousePosition;
	}

	public class HideInInspector : Attribute
	{
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
