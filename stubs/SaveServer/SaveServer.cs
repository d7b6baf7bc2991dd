// Stand-in for the game's save server, which is not rebuilt: it keeps what it was last sent in a file.
using System.IO;
using UnityEngine;

public static class SaveServer
{
    public static void Upload(string json)
    {
        File.WriteAllText(Path.Combine(Application.persistentDataPath, "server-save.json"), json);
    }
}
