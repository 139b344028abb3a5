// Stands in for the Unity engine's PlayerPrefs, kept in a file under ~/.config/unity3d/ as on Linux.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace UnityEngine
{
    /// <summary>Read from the file on first use; written back by Save.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs;

        static string FilePath
        {
            // The company and product folders are fixed here, while Unity takes them from the
            // project's player settings.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "unity3d", "DefaultCompany", "Player", "prefs"); }
        }

        static Dictionary<string, object> Prefs
        {
            get
            {
                if (prefs == null)
                {
                    prefs = new Dictionary<string, object>();
                    if (File.Exists(FilePath))
                    {
                        foreach (XElement e in XDocument.Load(FilePath).Root.Elements("pref"))
                        {
                            string type = (string)e.Attribute("type"), value = e.Value;
                            prefs[(string)e.Attribute("name")] = type == "int" ? int.Parse(value, CultureInfo.InvariantCulture) : type == "float" ? float.Parse(value, CultureInfo.InvariantCulture) : (object)value;
                        }
                    }
                }
                return prefs;
            }
        }

        static T Get<T>(string key, T defaultValue)
        {
            return Prefs.TryGetValue(key, out object value) && value is T found ? found : defaultValue;
        }

        public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
        public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
        public static void SetInt(string key, int value) { Prefs[key] = value; }
        public static void SetFloat(string key, float value) { Prefs[key] = value; }
        public static void SetString(string key, string value) { Prefs[key] = value; }
        public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
        public static void DeleteAll() { Prefs.Clear(); }

        /// <summary>
        /// This class writes the file only in Save, while Unity also writes its prefs when the
        /// application quits.
        /// </summary>
        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            new XElement("unity_prefs", Prefs.Select(p => new XElement("pref", new XAttribute("name", p.Key),
                new XAttribute("type", p.Value is int ? "int" : p.Value is float ? "float" : "string"),
                p.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(p.Value, CultureInfo.InvariantCulture)))).Save(FilePath);
        }
    }
}
