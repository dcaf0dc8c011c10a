/*
 * Proxies the steps of an address import. These are a delete of existing addresses for an office
 * and ACO_Id, single-address saves, street-number additions, and add-or-update calls for addresses
 * and zip codes. Each method copies its arguments into its own parameter object, sends it to the
 * injected caller under the SettingsAddressImportImporter prefix, and returns the bool or int the
 * caller yields. Nothing here sequences these steps, so any order an import run needs is left to
 * the code calling them.
 */
using Cyritia.Main.Api.Model.Parameters.Settings.AddressImport;
using Cyritia.Main.Server.Interfaces.Settings.AddressImport;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Settings.AddressImport;

public class Importer(ICallerBase callerBase) : IImporter
{
    private readonly ICallerBase _callerBase = callerBase;

    /// <summary>
    /// Keys on OFF_Id and ACO_Id only. No address data is sent.
    /// </summary>
    public bool DeleteExistingAddresses(int OFF_Id, int ACO_Id)
    {
        return _callerBase.RestCall<bool>(
        "/SettingsAddressImportImporter/DeleteExistingAddresses/",
        new ImporterDeleteExistingAddressesParameter()
        {
            OFF_Id = OFF_Id,
            ACO_Id = ACO_Id,
        });
    }

    /// <summary>
    /// Takes the same input as SaveAddress, but the result is typed as an int instead of a bool.
    /// </summary>
    public int SaveAddressReturnId(int OFF_Id, AddressImportAddressData address)
    {
        return _callerBase.RestCall<int>(
        "/SettingsAddressImportImporter/SaveAddressReturnId/",
        new ImporterSaveAddressReturnIdParameter()
        {
            OFF_Id = OFF_Id,
            address = address,
        });
    }

    public bool SaveAddress(int OFF_Id, AddressImportAddressData address)
    {
        return _callerBase.RestCall<bool>(
        "/SettingsAddressImportImporter/SaveAddress/",
        new ImporterSaveAddressParameter()
        {
            OFF_Id = OFF_Id,
            address = address,
        });
    }

    /// <summary>
    /// The only call here that takes AddressImportAddressNumberData rather than address data.
    /// </summary>
    public bool AddStreetNumber(int OFF_Id, AddressImportAddressNumberData streetNumber)
    {
        return _callerBase.RestCall<bool>(
        "/SettingsAddressImportImporter/AddStreetNumber/",
        new ImporterAddStreetNumberParameter()
        {
            OFF_Id = OFF_Id,
            streetNumber = streetNumber,
        });
    }

    /// <summary>
    /// Same argument pair as SaveAddress. Only the route and the parameter type differ.
    /// </summary>
    public bool AddOrUpdateAddress(int OFF_Id, AddressImportAddressData address)
    {
        return _callerBase.RestCall<bool>(
        "/SettingsAddressImportImporter/AddOrUpdateAddress/",
        new ImporterAddOrUpdateAddressParameter()
        {
            OFF_Id = OFF_Id,
            address = address,
        });
    }

    /// <summary>
    /// Also takes an AddressImportAddressData, the same type as AddOrUpdateAddress; the route and
    /// parameter type are what select the zip-code operation.
    /// </summary>
    public bool AddOrUpdateZipcode(int OFF_Id, AddressImportAddressData address)
    {
        return _callerBase.RestCall<bool>(
        "/SettingsAddressImportImporter/AddOrUpdateZipcode/",
        new ImporterAddOrUpdateZipcodeParameter()
        {
            OFF_Id = OFF_Id,
            address = address,
        });
    }
}
