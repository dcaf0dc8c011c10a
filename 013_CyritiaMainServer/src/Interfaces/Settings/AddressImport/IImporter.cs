/*
 * Writes imported address data for an office: clearing existing addresses for an ACO_Id, saving
 * addresses and street numbers, and adding or updating addresses and zipcodes.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings.AddressImport
{
    public interface IImporter
    {
        bool DeleteExistingAddresses(int OFF_Id, int ACO_Id);
        /// <summary>
        /// Same input as SaveAddress, but returns an int instead of a bool.
        /// </summary>
        int SaveAddressReturnId(int OFF_Id, AddressImportAddressData address);
        bool SaveAddress(int OFF_Id, AddressImportAddressData address);
        bool AddStreetNumber(int OFF_Id, AddressImportAddressNumberData streetNumber);
        bool AddOrUpdateAddress(int OFF_Id, AddressImportAddressData address);
        bool AddOrUpdateZipcode(int OFF_Id, AddressImportAddressData address);
    }
}
