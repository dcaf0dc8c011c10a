namespace Cyritia.Main.Update
{
    /// <summary>
    /// Where the update tool works: the folder of the settings file it was started with and the
    /// folder it downloads and unpacks into. A self-update passes both on as /settings and /path.
    /// </summary>
    public static class Settings
    {
        public static string SettingsPath { get; private set; }
        public static string Path { get; private set; }

        public static void SetValues(string settingsPath, string path)
        {
            SettingsPath = settingsPath;
            Path = path;
        }
    }
}
