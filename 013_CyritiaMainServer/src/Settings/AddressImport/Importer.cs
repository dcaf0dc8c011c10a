/*
 * Writes imported address data to the database, with one stored-procedure call per method, through
 * the injected database access object. Each call passes its parameters as alternating name and
 * value entries in one array. SaveAddress and SaveAddressReturnId share LocalSaveAddress, so both
 * run the same import procedure and differ only in how they read its scalar result. Every public
 * method carries the same address-importer access attribute at level RD, and OFF_Id is passed on
 * to the procedures that take it.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings.AddressImport;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings.AddressImport
{
    public class Importer : IImporter, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => this._databaseAccess;

        public Importer(IDatabaseAccess databaseAccess)
        {
            this._databaseAccess = databaseAccess;
        }

        [MethodAccessAttribute(Tables.AOB_AccessObject.OT_Addresses_Importer, Tables.ACL_AccessLevel.RD)]
        public bool DeleteExistingAddresses(int OFF_Id, int ACO_Id)
        {
            // Passes an execution setting with a 180-second timeout, while the other calls here
            // use the default settings.
            return _databaseAccess.ExecuteNonQuery(new ExecuteSettings { TimeoutSeconds = 180 }, "k2_addr_delete_existing_addresses", [
                "OFF_Id", OFF_Id,
                "ACO_Id", ACO_Id
            ]);
        }

        [MethodAccessAttribute(Tables.AOB_AccessObject.OT_Addresses_Importer, Tables.ACL_AccessLevel.RD)]
        public int SaveAddressReturnId(int OFF_Id, AddressImportAddressData address)
        {
            // Returns the import procedure's scalar after converting it with CheckForNullInteger.
            return LocalSaveAddress(OFF_Id, address).CheckForNullInteger();
        }

        [MethodAccessAttribute(Tables.AOB_AccessObject.OT_Addresses_Importer, Tables.ACL_AccessLevel.RD)]
        public bool SaveAddress(int OFF_Id, AddressImportAddressData address)
        {
            // Success here means only that the import procedure returned a non-null scalar, and
            // the value itself is not inspected.
            return LocalSaveAddress(OFF_Id, address) != null;
        }

        private object? LocalSaveAddress(int OFF_Id, AddressImportAddressData address)
        {
            // Interval is cast to int, so the enum reaches the procedure as its numeric value.
            return _databaseAccess.ExecuteScalar("k2_addr_import_address", new object?[] {
                "OFF_Id", OFF_Id,
                "ACO_Id", address.ACO_Id,
                "ZipCode", address.ZipCode,
                "City", address.City,
                "Street", address.Street,
                "StreetNoFrom", address.StreetNoFrom,
                "StreetLetterFrom", address.LetterFrom,
                "StreetNoTo", address.StreetNoTo,
                "StreetLetterTo", address.LetterTo,
                "IntervalType", (int)address.Interval,
                "Municipality", address.Municipality,
                "State", address.State,
                "Latitude", address.Latitude,
                "Longitude", address.Longitude
            });
        }

        [MethodAccessAttribute(Tables.AOB_AccessObject.OT_Addresses_Importer, Tables.ACL_AccessLevel.RD)]
        public bool AddStreetNumber(int OFF_Id, AddressImportAddressNumberData streetNumber)
        {
            // StreetNo is built by appending the letter to the number's text, so 12 and "b" give
            // "12b", and a null letter gives "12".
            return _databaseAccess.ExecuteNonQuery("k2_addr_add_street_number", [
                "ADA_Id", streetNumber.ADA_Id,
                "StreetNo", streetNumber.StreetNumber.ToString() + streetNumber.Letter,
                "Latitude", streetNumber.Latitude,
                "Longitude", streetNumber.Longitude
            ]);
        }

        [MethodAccessAttribute(Tables.AOB_AccessObject.OT_Addresses_Importer, Tables.ACL_AccessLevel.RD)]
        public bool AddOrUpdateAddress(int OFF_Id, AddressImportAddressData address)
        {
            // Sends only the "from" street number and letter, and always sets AddOnAddressNotFound
            // to true.
            return _databaseAccess.ExecuteNonQuery("k2_addr_add_or_update_address_number", [
                "OFF_Id", OFF_Id,
                "ACO_Id", address.ACO_Id,
                "City", address.City,
                "Street", address.Street,
                "StreetNo", address.StreetNoFrom,
                "StreetLetter", address.LetterFrom,
                "Latitude", address.Latitude,
                "Longitude", address.Longitude,
                "AddOnAddressNotFound", true
            ]);
        }

        [MethodAccessAttribute(Tables.AOB_AccessObject.OT_Addresses_Importer, Tables.ACL_AccessLevel.RD)]
        public bool AddOrUpdateZipcode(int OFF_Id, AddressImportAddressData address)
        {
            // AddOnZipcodeNotFound is always passed as true.
            return _databaseAccess.ExecuteNonQuery("k2_addr_add_or_update_zipcode", [
                "OFF_Id", OFF_Id,
                "Zipcode", address.ZipCode,
                "CountryCode", address.CountryCode,
                "Latitude", address.Latitude,
                "Longitude", address.Longitude,
                "AddOnZipcodeNotFound", true
            ]);
        }
    }
}
