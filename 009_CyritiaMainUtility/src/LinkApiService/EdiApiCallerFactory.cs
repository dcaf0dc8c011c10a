/*
 * Creates a new EdiApiCaller for each given API key and office id.
 */
namespace Cyritia.Main.Utility.LinkApiService;

public class EdiApiCallerFactory : IEdiApiCallerFactory
{
    public IEdiApiCaller Create(string apiKey, int OFF_Id)
    {
        return new EdiApiCaller(apiKey, OFF_Id);
    }
}
