/*
 * Contract for making an IEdiApiCaller for an API key and OFF_Id.
 */
namespace Cyritia.Main.Utility.LinkApiService
{
    public interface IEdiApiCallerFactory
    {
        IEdiApiCaller Create(string apiKey, int OFF_Id);
    }
}
