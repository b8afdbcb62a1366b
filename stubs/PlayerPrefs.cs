// Stands in for the Unity engine's PlayerPrefs: kept in memory, read at first use from a plain
// key=value file (named by the environment variable PLAYERPREFS, else playerprefs.txt), written by Save.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, float> values;

		static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt"; } }

		static Dictionary<string, float> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, float>();
					if (File.Exists(FilePath))
						foreach (var line in File.ReadAllLines(FilePath))
						{
							int eq = line.LastIndexOf('=');
							if (eq > 0) values[line.Substring(0, eq)] = float.Parse(line.Substring(eq + 1), CultureInfo.InvariantCulture);
						}
				}
				return values;
			}
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }

		public static float GetFloat(string key) { return Values.TryGetValue(key, out var v) ? v : 0f; }

		public static void SetFloat(string key, float value) { Values[key] = value; }

		public static void SetInt(string key, int value) { Values[key] = value; }

		public static void Save()
		{
			File.WriteAllLines(FilePath, Values.Select(p => p.Key + "=" + p.Value.ToString(CultureInfo.InvariantCulture)));
		}

		public static void DeleteAll() { values = new Dictionary<string, float>(); }
	}
}
