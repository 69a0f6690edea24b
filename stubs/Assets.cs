// Stand-in for the Unity engine's assets and their components (Resources, TextAsset, Texture,
// Texture2D, Material, Renderer, AudioClip, AudioSource, AudioListener, ParticleEmitter, GUIText),
// PlayerPrefs kept in a file, and WWW doing a real HTTP GET. Nothing is drawn or played: what
// would be seen or heard is recorded for the host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		public string text { get; internal set; }
		public override string ToString() { return text; }
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public class AudioClip : Object { }

	public class Material : Object
	{
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }
		public Texture GetTexture(string propertyName) { return textures.TryGetValue(propertyName, out Texture t) ? t : null; }
		public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }
		public Color GetColor(string propertyName) { return colors.TryGetValue(propertyName, out Color c) ? c : Color.white; }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
	}

	public class Renderer : Behaviour
	{
		public Material material { get; set; }
	}

	public class GUIText : Behaviour
	{
		public string text { get; set; } = "";
		public Material material { get; set; } = new Material { name = "GUIText" };
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public void PlayOneShot(AudioClip sound) { Host.Record("sound " + (sound ? sound.name : "none")); }
		public void Play() { Host.Record("sound " + (clip ? clip.name : gameObject.name)); }
	}

	public class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1;
	}

	public class ParticleEmitter : Behaviour
	{
		public bool emit { get; set; }
		public float maxEnergy { get; set; }
		public float maxEmission { get; set; }
		public Vector3 localVelocity { get; set; }
		public Vector3 rndVelocity { get; set; }
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		/// <summary>Makes an object of the host's scene data a prefab that Load hands out.</summary>
		public static void Register(string name, GameObject prefab)
		{
			foreach (GameObject go in new List<GameObject>(Host.objects))
				if (go.transform.root == prefab.transform) Host.objects.Remove(go);
			prefabs[name] = prefab;
		}

		/// <summary>A registered prefab, a text file as TextAsset or an image as Texture2D; null when missing.</summary>
		public static Object Load(string path)
		{
			if (prefabs.TryGetValue(path, out GameObject prefab)) return prefab;
			string stem = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (File.Exists(stem + ".txt")) return new TextAsset { name = path, text = File.ReadAllText(stem + ".txt") };
			foreach (string ext in new[] { ".png", ".jpg" })
				if (File.Exists(stem + ext)) return new Texture2D(1, 1) { name = path };
			return null;
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		/// <summary>The file the preferences are kept in between runs; null keeps them in memory only.</summary>
		public static string FilePath;

		/// <summary>Reads the preferences file again, or starts empty when there is none.</summary>
		public static void Load()
		{
			values.Clear();
			if (FilePath == null || !File.Exists(FilePath)) return;
			foreach (string line in File.ReadAllLines(FilePath))
			{
				string[] part = line.Split('\t');
				if (part.Length != 3) continue;
				string v = part[2].Replace("\\n", "\n");
				values[part[0]] = part[1] == "i" ? int.Parse(v) : part[1] == "f" ? float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : (object)v;
			}
		}

		static void Save()
		{
			if (FilePath == null) return;
			StringBuilder sb = new StringBuilder();
			foreach (var kv in values)
			{
				string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				string v = kv.Value is float f ? f.ToString("R", System.Globalization.CultureInfo.InvariantCulture) : kv.Value.ToString();
				sb.Append(kv.Key).Append('\t').Append(type).Append('\t').Append(v.Replace("\n", "\\n")).Append('\n');
			}
			File.WriteAllText(FilePath, sb.ToString());
		}

		static void Set(string key, object value)
		{
			values[key] = value;
			Host.Record("prefs " + key + " = " + value);
			Save();
		}

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }

		public static void DeleteKey(string key)
		{
			if (!values.Remove(key)) return;
			Host.Record("prefs deleted " + key);
			Save();
		}

		public static void DeleteAll()
		{
			values.Clear();
			Host.Record("prefs deleted all");
			Save();
		}
	}

	/// <summary>
	/// A GET in the background. The setting WWW_HOSTS ("host=address:port,...") sends a host name
	/// of the code's URLs to another address, such as a server on this machine.
	/// </summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly string url;
		volatile bool done;
		byte[] body;
		string failure;
		Texture2D image;
		static readonly Texture2D placeholder = new Texture2D(8, 8) { name = "placeholder" };

		public WWW(string url)
		{
			this.url = url;
			Task.Run(async () =>
			{
				try
				{
					using (HttpResponseMessage response = await client.GetAsync(Redirect(url)))
					{
						body = await response.Content.ReadAsByteArrayAsync();
						if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
				catch (Exception e) { failure = e.Message; }
				finally { done = true; }
			});
		}

		static string Redirect(string url)
		{
			string map = Environment.GetEnvironmentVariable("WWW_HOSTS");
			if (string.IsNullOrEmpty(map)) return url;
			UriBuilder uri = new UriBuilder(url);
			foreach (string pair in map.Split(','))
			{
				string[] kv = pair.Split('=');
				if (kv.Length != 2 || !string.Equals(kv[0].Trim(), uri.Host, StringComparison.OrdinalIgnoreCase)) continue;
				string[] hostPort = kv[1].Trim().Split(':');
				uri.Host = hostPort[0];
				if (hostPort.Length > 1) uri.Port = int.Parse(hostPort[1]);
				return uri.Uri.ToString();
			}
			return url;
		}

		public bool isDone { get { return done; } }
		public string error { get { return done ? failure : null; } }
		public string text { get { return done && body != null ? Encoding.UTF8.GetString(body) : ""; } }

		/// <summary>The downloaded image, named after the file; a placeholder until then or when the download failed.</summary>
		public Texture2D texture
		{
			get
			{
				if (image) return image;
				if (!done || failure != null) return placeholder;
				return image = new Texture2D(1, 1) { name = Path.GetFileNameWithoutExtension(new Uri(url).AbsolutePath) };
			}
		}
	}
}
