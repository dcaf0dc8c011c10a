/*
 * Holds the fields of one ACI record plus OFF_Id: ids, a name string and latitude and longitude as
 * nullable decimals, so either coordinate may be left null.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CountrySaveAddressCityParameter
    {
        public int OFF_Id { get; set; }
        public int ACI_Id { get; set; }
        public int ACI_ACO_Id { get; set; }
        public string ACI_Name { get; set; }
        public decimal? ACI_Latitude { get; set; }
        public decimal? ACI_Longitude { get; set; }
    }
}
