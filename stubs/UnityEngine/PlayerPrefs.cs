// Stand-in for Unity 4's PlayerPrefs (the engine is not available here): the values live in a file the host names,
// written on every change, so that a save outlives the process.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	/// <summary>
	/// Keeps its values in memory and, unlike Unity, which writes them only on Save or at quit,
	/// rewrites the whole file on every set and on DeleteAll; with no path nothing is written.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, string> g_dicValues = new Dictionary<string, string>();
		internal static string g_strPath;

		internal static void Load(string path)
		{
			g_strPath = path;
			g_dicValues.Clear();
			if (path != null && File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path))
				{
					int tab = line.IndexOf('\t');
					g_dicValues[line.Substring(0, tab)] = line.Substring(tab + 1);
				}
			}
		}

		public static bool HasKey(string key)
		{
			return g_dicValues.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			return HasKey(key) ? int.Parse(g_dicValues[key], CultureInfo.InvariantCulture) : 0;
		}

		public static float GetFloat(string key)
		{
			return HasKey(key) ? float.Parse(g_dicValues[key], CultureInfo.InvariantCulture) : 0;
		}

		public static string GetString(string key)
		{
			return HasKey(key) ? g_dicValues[key] : "";
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static void SetFloat(string key, float value)
		{
			Set(key, value.ToString("R", CultureInfo.InvariantCulture));
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}

		public static void DeleteAll()
		{
			g_dicValues.Clear();
			Save();
		}

		public static void Save()
		{
			if (g_strPath != null)
			{
				List<string> lines = new List<string>();
				foreach (KeyValuePair<string, string> pair in g_dicValues)
				{
					lines.Add(pair.Key + "\t" + pair.Value);
				}
				File.WriteAllLines(g_strPath, lines);
			}
		}

		private static void Set(string key, string value)
		{
			g_dicValues[key] = value;
			Save();
		}
	}
}
