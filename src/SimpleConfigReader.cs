/*
 * Loads a JSON settings file in the background and serves its top-level entries as typed values
 * with fallbacks. The constructor builds an address from the static directory and the file name,
 * then starts a download coroutine. When the download finishes, data is set, either parsed from
 * the text or empty on error. Until then data is null, so callers should yield on WaitForData
 * before calling Read.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class SimpleConfigReader
{
    #region StaticMembers

    /// <summary>
    /// Read only when an address is built, so changing it affects only readers constructed
    /// afterwards.
    /// </summary>
    public static string directory = "external/settings/";

    #endregion

    #region Constructor

    public SimpleConfigReader(string fileName)
    {
        string address = GetAddress(fileName);

        Coroutines.Run(Download(address));
    }

    #endregion

    #region Properties

    public Data data { get; private set; }

    #endregion

    #region Private

    private static string GetAddress(string filename)
    {
        var sb = new StringBuilder();

        if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor)
        {
            sb.Append("file://");
            sb.Append(Application.dataPath);
            sb.Append("/");
        }

        sb.Append(directory);
        sb.Append(filename);

        return sb.ToString();
    }

    #endregion

    #region Coroutines

    private IEnumerator Download(string address)
    {
        var www = new WWW(address);

        while (!www.isDone)
            yield return null;

        // A failed download still sets an empty Data, so WaitForData finishes and every Read
        // returns its default.
        if (string.IsNullOrEmpty(www.error))
            data = new Data(www.text);
        else
            data = new Data();
    }

    public Coroutine WaitForData()
    {
        return Coroutines.Run(WaitForDataImpl());
    }

    private IEnumerator WaitForDataImpl()
    {
        while (data == null)
            yield return null;
    }

    #endregion

    public class Data
    {
        private Dictionary<string, object> dict = new Dictionary<string, object>();

        public Data()
        {
        }

        public Data(string json)
        {
            try
            {
                // If the text is not a JSON object, or parsing throws, the catch only logs a
                // warning. Entries copied before the failure stay.
                Hashtable hash = (Hashtable)JSON.JsonDecode(json);
                foreach (DictionaryEntry entry in hash)
                {
                    dict.Add((string)entry.Key, entry.Value);
                }
            }
            catch
            {
                Debug.LogWarning("error in configuration file:\n" + json);
            }
        }

        public T Read<T>(string key, T defaultValue)
        {
            try
            {
                // A missing key or a stored value that is not a T throws, and the default is
                // returned instead.
                T value = (T)dict[key];
                return value;
            }
            catch
            {
                return defaultValue;
            }
        }
    }
}
