namespace Cyritia.Main.Api.Model.Parameters
{
    /// <summary>
    /// Has no members, so every instance carries no data at all.
    /// </summary>
    public class LogonGetApiSigningKeyParameter
    {
    }
}
