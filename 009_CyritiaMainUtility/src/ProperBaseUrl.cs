namespace Cyritia.Main.Utility;

public class ProperBaseUrl
{
    /// <summary>
    /// Used to split the server into host and path at the first slash only.
    /// </summary>
    private static readonly char[] separator = new char[] { '/' };

    /// <summary>
    /// Returns an absolute url like http://domain.online:0000000/servicename
    /// </summary>
    /// <param name="server">absolut url or Url-Part like www.domain.com</param>
    /// <param name="port">optional TCP-port</param>
    /// <param name="defaultPath">default path like a servicename to be appended</param>
    /// <returns>absolut url</returns>
    public static string GetProperBaseUrl(string server, int? port, string defaultPath = "")
    {
        // Trim slashes on both sides to avoid slashes at the beginning and the end
        defaultPath = defaultPath.Trim('/');
        // Trims slashes from both ends, so "host/" and "/api/" become "host" and "api".
        server = server.Trim('/');

        // remove port 0 from the url
        if (port == 0)
        {
            // Port 0 is treated as no port, so no ":0" appears in the result.
            port = null;
        }

        // return full url un-changed
        if (server.StartsWith("http://", StringComparison.CurrentCultureIgnoreCase) || server.StartsWith("https://", StringComparison.CurrentCultureIgnoreCase))
        {
            // Absolute addresses are returned as given; port and defaultPath are not applied.
            return server;
        }

        // At most two parts, so "host/a/b" keeps "a/b" as the path.
        var serverParts = server.Split(separator, 2);

        // has some custom defaultPath part like domain.net/define-this/inside-here
        if (serverParts.Length == 2)
        {
            if (port != null)
            {
                return $"http://{serverParts[0]}:{port}/{serverParts[1]}";
            }
            else
            {
                return "http://" + serverParts[0] + "/" + serverParts[1];
            }
        }

        // use default path from call params
        if (port != null)
        {
            return $"http://{server}:{port}/{defaultPath}";
        }

        return "http://" + server + "/" + defaultPath;
    }
}
