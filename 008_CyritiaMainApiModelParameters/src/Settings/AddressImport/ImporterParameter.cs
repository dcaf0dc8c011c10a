/*
 * Request shapes for address import. Four of them carry OFF_Id with one AddressImportAddressData
 * and differ only by class name. Street numbers use AddressImportAddressNumberData, and the delete
 * request keys on ACO_Id instead.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings.AddressImport
{
    public class ImporterDeleteExistingAddressesParameter
    {
        public int OFF_Id { get; set; }
        public int ACO_Id { get; set; }
    }

    public class ImporterSaveAddressReturnIdParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// The address object is a reference and stays null unless set; this shape has the same
        /// fields as the next one.
        /// </summary>
        public AddressImportAddressData address { get; set; }
    }

    public class ImporterSaveAddressParameter
    {
        public int OFF_Id { get; set; }
        public AddressImportAddressData address { get; set; }
    }

    public class ImporterAddStreetNumberParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// streetNumber takes AddressImportAddressNumberData, not the address type used by the
        /// other import shapes.
        /// </summary>
        public AddressImportAddressNumberData streetNumber { get; set; }
    }

    public class ImporterAddOrUpdateAddressParameter
    {
        public int OFF_Id { get; set; }
        public AddressImportAddressData address { get; set; }
    }

    public class ImporterAddOrUpdateZipcodeParameter
    {
        public int OFF_Id { get; set; }
        public AddressImportAddressData address { get; set; }
    }
}
