/*
 * Sets up configuration subsystems chosen by flags and returns system data. File storage access
 * can also be initialized separately, either with no arguments or with explicit connection values.
 */
namespace Cyritia.Main.Common
{
    public interface ICyritiaConfigurationInitialization
    {
        SystemData GetSystemData();

        /// <summary>
        /// Each boolean switches one setup step on or off. The optional file storage server,
        /// message server and port strings all default to null.
        /// </summary>
        void Init(    bool initializeOfficeAndTerminology, bool setTimeZone, bool initializeGlobalData, bool initializeMessageServerClient,
                      bool initializeFileStorageAccess, bool initializeGeoServices, bool initializeMessageProxySettings, bool startLogTransferIfLogServerIsUsed,
                      string? fileStorageServer = null,
                      string? messageServerServer = null, string? messageServerPort = null);

        void InitializeFileStorageAccess();
        /// <summary>
        /// In this overload the file retriever host and port are nullable, but the API key is not.
        /// </summary>
        void InitializeFileStorageAccess(string? fileRetriever, string? fileRetreiverPort, string apiKey);
    }
}
