// Stand-in for the Unity engine (UnityEngine): a plain replacement that runs the game's scripts as the
// Unity player does (objects, components and their messages, coroutines, files, PlayerPrefs and WWW);
// the renderer, the sound and the device are plain.
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		public static Object Instantiate(Object original)
		{
			// Only a GameObject can be copied here, and a Component fails the cast, whereas
			// Unity's Instantiate of a component copies its whole object and returns the copy's
			// component.
			return ((GameObject)original).Copy(null);
		}

		// Frees the engine's memory behind an object; the stand-in's objects hold none.
		public static void Destroy(Object obj) {}

		internal Object Clone()
		{
			return (Object)MemberwiseClone();
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;

		public RequireComponent(Type requiredComponent)
		{
			m_Type0 = requiredComponent;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual void Enable(bool active) {}

		internal bool Call(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == (value == null ? 0 : 1));
			if (method == null)
				return false;
			Type type = value == null ? null : method.GetParameters()[0].ParameterType;
			if (value is string && type != typeof(string))
				value = type.IsEnum ? Enum.Parse(type, (string)value) : Convert.ChangeType(value, type);
			method.Invoke(this, value == null ? null : new[] { value });
			return true;
		}
	}

	public class Behaviour : Component
	{
		internal bool awoken;
		private bool isEnabled = true;
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				bool changes = isEnabled != value && gameObject.activeInHierarchy;
				isEnabled = value;
				if (changes)
					Call(value ? "OnEnable" : "OnDisable", null);
			}
		}

		internal override void Enable(bool active)
		{
			if (active && !awoken)
			{
				awoken = true;
				Call("Awake", null);
			}
			if (isEnabled)
				Call(active ? "OnEnable" : "OnDisable", null);
		}
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// The whole routine runs to its end at once, nested routines included, and other yielded
		/// values such as WWW or WaitForEndOfFrame wait for nothing; Unity resumes a coroutine over
		/// later frames.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext())
				if (routine.Current is IEnumerator inner)
					StartCoroutine(inner);
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform == null)
					GameObject.roots.Remove(gameObject);
				else
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value == null)
					GameObject.roots.Add(gameObject);
				else
					value.children.Add(this);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}

	public class GameObject : Object
	{
		// The scene's root objects, in the order they were made.
		public static readonly List<GameObject> roots = new List<GameObject>();
		private readonly List<Component> components = new List<Component>();
		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			roots.Add(this);
		}

		public void SetActive(bool value)
		{
			bool wasActive = activeInHierarchy;
			activeSelf = value;
			if (wasActive != activeInHierarchy)
				Activate(value);
		}

		private void Activate(bool active)
		{
			foreach (Component component in components.ToArray())
				component.Enable(active);
			foreach (Transform child in transform.children.ToArray())
				if (child.gameObject.activeSelf)
					child.gameObject.Activate(active);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(required.m_Type0.IsInstanceOfType))
					AddComponent(required.m_Type0);
			return Attach((Component)Activator.CreateInstance(type));
		}

		private Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (activeInHierarchy)
				component.Enable(true);
			return component;
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name) { activeSelf = false };
			copy.transform.parent = parent;
			foreach (Transform child in transform.children)
				child.gameObject.Copy(copy.transform);
			foreach (Component component in components.Skip(1))
			{
				// The clone's fields still refer to the original's objects, whereas Unity points
				// references inside the copied hierarchy at the copies.
				Component clone = (Component)component.Clone();
				if (clone is Behaviour behaviour)
					behaviour.awoken = false;
				copy.Attach(clone);
			}
			copy.SetActive(activeSelf);
			return copy;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>()
		{
			// Inactive children are included, unlike Unity's default, which skips them.
			return components.OfType<T>().Concat(transform.children.SelectMany(child => child.gameObject.GetComponentsInChildren<T>())).ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			return GetComponentsInChildren<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (Component component in components.ToArray())
				received |= component.Call(methodName, value);
			if (!received)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public void BroadcastMessage(string methodName)
		{
			foreach (Component component in components.ToArray())
				component.Call(methodName, null);
			foreach (Transform child in transform.children.ToArray())
				if (child.gameObject.activeSelf)
					child.gameObject.BroadcastMessage(methodName);
		}

		/// <summary>
		/// Inactive objects are found too, by name or by path, whereas Unity's GameObject.Find
		/// returns only active ones.
		/// </summary>
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/', StringSplitOptions.RemoveEmptyEntries);
			if (path.Length == 1)
				return roots.ToArray().SelectMany(root => root.GetComponentsInChildren<Transform>()).Select(t => t.gameObject).FirstOrDefault(go => go.name == name);
			GameObject found = roots.FirstOrDefault(root => root.name == path[0]);
			foreach (string step in path.Skip(1))
				found = found?.transform.children.Select(child => child.gameObject).FirstOrDefault(go => go.name == step);
			return found;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Time
	{
		private static readonly Stopwatch clock = Stopwatch.StartNew();
		public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/'); } }
		public static string streamingAssetsPath { get { return dataPath + "/StreamingAssets"; } }
		// A test may point it at a folder of its own.
		private static string persistentFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PictureQuiz");
		public static string persistentDataPath
		{
			get { return Directory.CreateDirectory(persistentFolder).FullName; }
			set { persistentFolder = value; }
		}
		// A test may set it.
		public static NetworkReachability internetReachability = NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;

		public static void OpenURL(string url)
		{
			Debug.Log("Application.OpenURL: " + url);
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Every get reads this file and every set rewrites it at once, whereas Unity keeps the
		/// prefs in memory and writes them on Save or on quit.
		/// </summary>
		private static string file { get { return Application.persistentDataPath + "/PlayerPrefs.txt"; } }

		private static Dictionary<string, string> Load()
		{
			return File.Exists(file) ? File.ReadAllLines(file).Select(line => line.Split('\t')).ToDictionary(pair => pair[0], pair => pair[1]) : new Dictionary<string, string>();
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Load().GetValueOrDefault(key, defaultValue);
		}

		public static void SetString(string key, string value)
		{
			Dictionary<string, string> prefs = Load();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(pair => pair.Key + "\t" + pair.Value));
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return int.Parse(GetString(key, defaultValue.ToString()));
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString());
		}
	}

	public class WWWForm
	{
		public readonly MultipartFormDataContent content = new MultipartFormDataContent();

		public void AddField(string fieldName, string value)
		{
			content.Add(new StringContent(value), fieldName);
		}

		public void AddBinaryData(string fieldName, byte[] contents, string fileName)
		{
			content.Add(new ByteArrayContent(contents), fieldName, fileName);
		}
	}

	// Done when made: a yielded WWW has already finished.
	public class WWW
	{
		private static readonly HttpClient http = new HttpClient();
		public bool isDone { get { return true; } }
		public byte[] bytes { get; private set; }
		public string error { get; private set; }
		public string text { get { return Encoding.UTF8.GetString(bytes ?? new byte[0]); } }
		public Texture2D texture { get; private set; }

		public WWW(string url, WWWForm form = null)
		{
			try
			{
				if (!url.StartsWith("http"))
					bytes = File.ReadAllBytes(url.StartsWith("file:") ? new Uri(url).LocalPath : url);
				else
				{
					HttpResponseMessage response = form == null ? http.GetAsync(url).Result : http.PostAsync(url, form.content).Result;
					bytes = response.Content.ReadAsByteArrayAsync().Result;
					if (!response.IsSuccessStatusCode)
						error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				error = e.GetBaseException().Message;
			}
			texture = new Texture2D(8, 8) { name = url };
		}
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed here, whereas Unity reports the device's screen.
		/// </summary>
		public static int width { get { return 480; } }
		public static int height { get { return 800; } }
	}

	public enum TextureFormat { RGB24 }

	public struct Rect
	{
		/// <summary>
		/// The values are dropped here, whereas Unity's Rect keeps them.
		/// </summary>
		public Rect(float x, float y, float width, float height) {}
	}

	public class WaitForEndOfFrame {}

	public class Texture : Object {}

	// The renderer's textures: blank, as nothing is drawn here.
	public class Texture2D : Texture
	{
		private readonly int width, height;

		public Texture2D(int width, int height, TextureFormat format = TextureFormat.RGB24, bool mipmap = false)
		{
			this.width = width;
			this.height = height;
		}

		public void ReadPixels(Rect source, int destX, int destY) {}

		public void Apply() {}

		public byte[] EncodeToPNG()
		{
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			byte[] header = new byte[13];
			BinaryPrimitives.WriteInt32BigEndian(header, width);
			BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
			header[8] = 8;
			header[9] = 2;
			MemoryStream pixels = new MemoryStream();
			using (ZLibStream zlib = new ZLibStream(pixels, CompressionLevel.Optimal))
				zlib.Write(new byte[(width * 3 + 1) * height]);
			WriteChunk(png, "IHDR", header);
			WriteChunk(png, "IDAT", pixels.ToArray());
			WriteChunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		private static void WriteChunk(Stream png, string type, byte[] data)
		{
			byte[] chunk = new byte[data.Length + 12];
			BinaryPrimitives.WriteInt32BigEndian(chunk, data.Length);
			Encoding.ASCII.GetBytes(type).CopyTo(chunk, 4);
			data.CopyTo(chunk, 8);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < chunk.Length - 4; i++)
			{
				crc ^= chunk[i];
				for (int bit = 0; bit < 8; bit++)
					crc = (crc >> 1) ^ (0xEDB88320 & (0 - (crc & 1)));
			}
			BinaryPrimitives.WriteUInt32BigEndian(chunk.AsSpan(chunk.Length - 4), ~crc);
			png.Write(chunk);
		}
	}

	public class AudioClip : Object {}

	// The device's speaker: playing logs the clip's name.
	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			Debug.Log("AudioSource.PlayOneShot: " + clip.name);
		}
	}
}
