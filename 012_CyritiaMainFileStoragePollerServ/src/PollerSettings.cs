/*
 * Reads the optional web-API settings from pollersettings.txt in the directory that
 * Util.GetCurrentDirectory reports. The first line is the server and the second is the API key. A
 * missing file gives null, which Program and Worker treat as local-database mode.
 */
using Cyritia.Main.Utility;
using System.IO;

namespace Cyritia.Main.FileStorage.PollerService
{
    public class PollerSettings
    {
        public string Server { get; set; }
        public string ApiKey { get; set; }

        public static PollerSettings GetSettings()
        {
            string settingsPath = Path.Combine(Util.GetCurrentDirectory(), "pollersettings.txt");
            if (!File.Exists(settingsPath))
            {
                return null;
            }
            string[] settingsFile = File.ReadAllLines(settingsPath);

            // A file with fewer than two lines throws IndexOutOfRangeException here.
            return new PollerSettings
            {
                Server = settingsFile[0],
                ApiKey = settingsFile[1]
            };
        }
    }
}
