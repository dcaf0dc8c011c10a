/*
 * Collects endpoint names as string constants, each equal to its own name. Callers pass one as
 * requestUri, and SetApiRequestUri appends it after the controller name, for example
 * Partnerships/GetPartners.
 */
namespace Cyritia.Main.Utility.LinkApiService;

public class RequestsUris
{
    public const string GetPartners = "GetPartners";
    public const string GetPartnerships = "GetPartnerships";
    public const string CreateNewPartnership = "CreateNewPartnership";
    public const string SetPartnershipComplete = "SetPartnershipComplete";
    public const string CancelPartnership = "CancelPartnership";
    public const string RemovePartnership = "RemovePartnership";
    public const string GetIsLinkEnabled = "GetIsLinkEnabled";
    public const string Pollmessages = "Pollmessages";
    public const string SendMessage = "SendMessage";
    public const string SetMessageHandled = "SetMessageHandled";
}
