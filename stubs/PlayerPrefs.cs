// Stand-in for Unity's PlayerPrefs: the values are kept in a plain text file, one "key=value" a line,
// so that progress outlives a restart. The file is the one that the setting PLAYERPREFS_FILE names,
// else PlayerPrefs.txt in the working folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static Dictionary<string, string> values;

        private static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt"; }
        }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (File.Exists(FilePath))
                    {
                        foreach (string line in File.ReadAllLines(FilePath))
                        {
                            int split = line.IndexOf('=');
                            values[line.Substring(0, split)] = line.Substring(split + 1);
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out string value) ? int.Parse(value) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Values.TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        private static void Save()
        {
            File.WriteAllLines(FilePath, Values.Select(entry => entry.Key + "=" + entry.Value));
        }
    }
}

/// <summary>
/// Small replacement for PlayerPrefsX, the outside helper that keeps arrays in PlayerPrefs: an int
/// array is kept as one string of numbers split by commas.
/// </summary>
public static class PlayerPrefsX
{
    /// <summary>
    /// The saved array, or defaultSize copies of defaultValue when none is saved.
    /// </summary>
    public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
    {
        string text = UnityEngine.PlayerPrefs.GetString(key);
        if (text == "")
        {
            return Enumerable.Repeat(defaultValue, defaultSize).ToArray();
        }
        return Array.ConvertAll(text.Split(','), int.Parse);
    }

    public static void SetIntArray(string key, int[] intArray)
    {
        UnityEngine.PlayerPrefs.SetString(key, string.Join(",", intArray));
    }
}
