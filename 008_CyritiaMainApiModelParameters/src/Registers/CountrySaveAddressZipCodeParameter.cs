/*
 * Holds one AZI record plus OFF_Id: its id, the AZI_ACO_Id and AZI_ACI_Id links, a zip code
 * string, and latitude and longitude as nullable decimals that may stay null.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CountrySaveAddressZipCodeParameter
    {
        public int OFF_Id { get; set; }
        public int AZI_Id { get; set; }
        public int AZI_ACO_Id { get; set; }
        public int AZI_ACI_Id { get; set; }
        public string AZI_ZipCode { get; set; }
        public decimal? AZI_Latitude { get; set; }
        public decimal? AZI_Longitude { get; set; }
    }
}
