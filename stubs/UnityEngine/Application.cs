// Stand-in for the Unity engine: the running application, on this machine.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

        /// <summary>
        /// A folder of this machine's user, there from the start as Unity's is; the host may point it elsewhere.
        /// </summary>
        public static string persistentDataPath = Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "runner")).FullName;
    }
}
