/*
 * Builds the service and web-login addresses by appending fixed relative paths to one shared base
 * address. The web address ends with an open query value that callers append their data to.
 */
namespace Cyritia.Main.Utility;

public static class LinkAddress
{
    private static string BaseURL
    {
        get
        {
            return @"https://link.example/";
        }
    }

    public static string LinkServiceAddress
    {
        get
        {
            return BaseURL + "InstantMessagingService.svc";
        }
    }

    public static string LinkWebAddress
    {
        get
        {
            return BaseURL + "Account/RemoteLogin/?mode=dispatch&data=";
        }
    }
}
