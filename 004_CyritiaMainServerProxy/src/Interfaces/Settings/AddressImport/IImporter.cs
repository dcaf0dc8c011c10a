/*
 * Declares the address-import contract: a delete scoped by ACO_Id, a country lookup returning a
 * DataSet, and three writes that each take one AddressImportAddressData and return a bool.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings.AddressImport
{
    #region INTERFACES

    public interface IImporter : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD METHODS

        bool DeleteExistingAddresses(int OFF_Id, int ACO_Id);

        DataSet GetAllAddressCountries(int OFF_Id);

        bool SaveAddress(int OFF_Id, AddressImportAddressData address);

        bool AddOrUpdateAddress(int OFF_Id, AddressImportAddressData address);

        bool AddOrUpdateZipcode(int OFF_Id, AddressImportAddressData address);

        #endregion CRUD METHODS
    }

    #endregion INTERFACES
}
