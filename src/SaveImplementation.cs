using System.Collections;
using System.IO;
using System.Text.Json;
using UnityEngine;

/// <summary>
/// The game's saved values: kept in memory, written to one file by Save and read back from it on
/// first use.
/// </summary>
public static class SaveImplementation
{
    private static Hashtable values;

    private static string path
    {
        get { return Path.Combine(Application.persistentDataPath, "save.json"); }
    }

    private static Hashtable Values
    {
        get
        {
            if (values == null)
            {
                values = File.Exists(path) ? (Hashtable)FromJson(JsonDocument.Parse(File.ReadAllText(path)).RootElement) : new Hashtable();
            }
            return values;
        }
    }

    public static object Get(string key, object defaultValue)
    {
        return Values.ContainsKey(key) ? Values[key] : defaultValue;
    }

    public static void Set(string key, object value)
    {
        Values[key] = value;
    }

    public static void Save()
    {
        File.WriteAllText(path, JsonSerializer.Serialize(Values));
    }

    public static void FlushToServer()
    {
        SaveServer.Upload(JsonSerializer.Serialize(Values));
    }

    /// <summary>
    /// Objects come back as Hashtable, lists as ArrayList, numbers as float and text as string.
    /// </summary>
    private static object FromJson(JsonElement element)
    {
        switch (element.ValueKind)
        {
            case JsonValueKind.Object:
                Hashtable table = new Hashtable();
                foreach (JsonProperty p in element.EnumerateObject())
                {
                    table[p.Name] = FromJson(p.Value);
                }
                return table;
            case JsonValueKind.Array:
                ArrayList list = new ArrayList();
                foreach (JsonElement item in element.EnumerateArray())
                {
                    list.Add(FromJson(item));
                }
                return list;
            case JsonValueKind.Number:
                return element.GetSingle();
            case JsonValueKind.String:
                return element.GetString();
            case JsonValueKind.True:
                return true;
            case JsonValueKind.False:
                return false;
            default:
                return null;
        }
    }
}
