/*
 * A static hook that passes geo-service log records to any subscribed handlers.
 */
namespace Cyritia.Main.GisProvider;

public class Logging
{
    public delegate void GeoServiceLog(GeoServiceLogInformation c);
    public static event GeoServiceLog GeoServiceLogEvent;
    static bool _logGeoService;

    public static bool LogGeoService { get => _logGeoService; set => _logGeoService = value; }

    public static void AddGeoServiceLog(GeoServiceLogInformation c)
    {
        try
        {
            // Exceptions from handlers never reach the caller; once one throws, the handlers after
            // it do not run.
            GeoServiceLogEvent?.Invoke(c);
        }
        catch
        {

        }
    }
}
