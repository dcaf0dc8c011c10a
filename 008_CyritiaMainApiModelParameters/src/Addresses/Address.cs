/*
 * Input shapes for searching addresses, zip codes and geo zones, each carrying OFF_Id and COU_Id.
 * The classes are plain settable properties with no validation. An unset string stays null rather
 * than empty, an unset id stays 0, and nothing here trims or normalizes the text.
 */
namespace Cyritia.Main.Api.Model.Parameters.Addresses
{
    public class AddressSearchAddressParameter
    {
        public int OFF_Id { get; set; }
        public int COU_Id { get; set; }
        public string ADA_Street { get; set; }
    }

    /// <summary>
    /// Adds City and ZipCode to the street-only search shape; the three strings are independent, so
    /// any or all of them may be null together.
    /// </summary>
    public class AddressSearchAddressByCityZipParameter
    {
        public int OFF_Id { get; set; }
        public int COU_Id { get; set; }
        public string ADA_Street { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
    }

    public class AddressSearchZipCodeByStreetParameter
    {
        public int OFF_Id { get; set; }
        public int COU_Id { get; set; }
        public string ADA_Street { get; set; }
        public string ADA_StreetNo { get; set; }
    }

    public class AddressSearchZipCodeParameter
    {
        public int OFF_Id { get; set; }
        public int COU_Id { get; set; }
        public string AZI_ZipCode { get; set; }
    }

    /// <summary>
    /// Differs from the PST variant below only by carrying SEL_Id in place of PST_Id. zipCode and
    /// zipCity keep lower-case names, unlike the prefixed fields.
    /// </summary>
    public class AddressGetGeoZoneForZipCodeBySELParameter
    {
        public int OFF_Id { get; set; }
        public int PLI_Id { get; set; }
        public int SEL_Id { get; set; }
        public int COU_Id { get; set; }
        public string zipCode { get; set; }
        public string zipCity { get; set; }
    }

    public class AddressGetGeoZoneForZipCodePSTParameter
    {
        public int OFF_Id { get; set; }
        public int PLI_Id { get; set; }
        public int PST_Id { get; set; }
        public int COU_Id { get; set; }
        public string zipCode { get; set; }
        public string zipCity { get; set; }
    }

}
