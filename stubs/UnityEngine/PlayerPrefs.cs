// Stand-in for Unity's PlayerPrefs: keys kept in a JSON file (playerprefs.json in the working
// folder, or the file named by PLAYERPREFS_FILE), written on every set.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static Dictionary<string, object> values;

        private static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.json"; }
        }

        /// <summary>
        /// Unity's PlayerPrefs has no such member. Clearing the cache here makes the next read load
        /// the file again.
        /// </summary>
        internal static void Reload() { values = null; }

        private static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                {
                    using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(FilePath)))
                        foreach (JsonProperty p in doc.RootElement.EnumerateObject())
                        {
                            if (p.Value.ValueKind == JsonValueKind.String) values[p.Name] = p.Value.GetString();
                            else if (p.Value.TryGetInt32(out int i) && !p.Value.GetRawText().Contains(".")) values[p.Name] = i;
                            else values[p.Name] = p.Value.GetSingle();
                        }
                }
                return values;
            }
        }

        private static void Set(string key, object value)
        {
            Values[key] = value;
            using (FileStream fs = File.Create(FilePath))
            using (Utf8JsonWriter w = new Utf8JsonWriter(fs, new JsonWriterOptions { Indented = true }))
            {
                w.WriteStartObject();
                foreach (KeyValuePair<string, object> kv in values)
                {
                    if (kv.Value is string s) w.WriteString(kv.Key, s);
                    else if (kv.Value is int i) w.WriteNumber(kv.Key, i);
                    else
                    {
                        w.WritePropertyName(kv.Key);
                        string f = ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture);
                        w.WriteRawValue(f.Contains(".") || f.Contains("E") ? f : f + ".0");
                    }
                }
                w.WriteEndObject();
            }
        }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        }
    }
}
