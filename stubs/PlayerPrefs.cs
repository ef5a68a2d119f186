// Stand-in for the Unity engine: PlayerPrefs, kept in a JSON file so a later start sees them.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int> ();
			public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float> ();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string> ();
		}

		static string file = "PlayerPrefs.json";
		static Store store;

		/// <summary>The file the values are kept in; the host may point it at another.</summary>
		public static string path { get { return file; } set { file = value; store = null; } }

		static Store Data {
			get {
				if (store == null)
					store = File.Exists (file) ? JsonSerializer.Deserialize<Store> (File.ReadAllText (file)) : new Store ();
				return store;
			}
		}

		static void Put<T> (Dictionary<string, T> values, string key, T value)
		{
			Data.ints.Remove (key);
			Data.floats.Remove (key);
			Data.strings.Remove (key);
			values[key] = value;
			// Saves to disk on every set, whereas Unity writes PlayerPrefs to disk only on Save or
			// when the application quits.
			File.WriteAllText (file, JsonSerializer.Serialize (Data));
		}

		public static bool HasKey (string key)
		{
			return Data.ints.ContainsKey (key) || Data.floats.ContainsKey (key) || Data.strings.ContainsKey (key);
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			int value;
			return Data.ints.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static float GetFloat (string key, float defaultValue = 0)
		{
			float value;
			return Data.floats.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static string GetString (string key, string defaultValue = "")
		{
			string value;
			return Data.strings.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) { Put (Data.ints, key, value); }
		public static void SetFloat (string key, float value) { Put (Data.floats, key, value); }
		public static void SetString (string key, string value) { Put (Data.strings, key, value); }
	}
}
