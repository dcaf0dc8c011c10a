/*
 * Contract for getting StsCredentials through a single GetCredentials call.
 */
namespace Cyritia.Main.Utility
{
    public interface IStsCredentialProvider
    {
        StsCredentials GetCredentials();
    }
}
