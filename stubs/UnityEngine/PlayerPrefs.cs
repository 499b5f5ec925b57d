// Stand-in for Unity's engine: the members that the game's scripts and the start call.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Keeps the settings in PlayerPrefs.json in the working folder, written on every change, so
    /// that they last from one run to the next.
    /// </summary>
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.json";
        private static Dictionary<string, string> Values;

        public static string GetString(string key, string defaultValue)
        {
            return Load().TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Load()[key] = value;
            Save();
        }

        public static int GetInt(string key, int defaultValue)
        {
            return int.Parse(GetString(key, defaultValue.ToString()));
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public static void DeleteAll()
        {
            Values = new Dictionary<string, string>();
            Save();
        }

        private static Dictionary<string, string> Load()
        {
            if (Values == null)
            {
                Values = File.Exists(FileName)
                    ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FileName))
                    : new Dictionary<string, string>();
            }
            return Values;
        }

        private static void Save()
        {
            File.WriteAllText(FileName, JsonSerializer.Serialize(Values));
        }
    }
}
