/*
 * Holds one public static API token string that any code can read or overwrite.
 */
namespace Cyritia.Main.GisProvider.Provider.MapNGuide
{
    public class Credentials
    {
        public Credentials()
        {
        }
        public static string APIToken = "YOUR_API_TOKEN";
    }
}
