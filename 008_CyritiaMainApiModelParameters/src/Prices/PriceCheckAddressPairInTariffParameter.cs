/*
 * Holds OFF_Id, a TAR_Id and an address pair, each side given as a GZO_Id, a COU_Id, a zip code
 * and a city; fields are grouped by kind, not by side.
 */
namespace Cyritia.Main.Api.Model.Parameters.Prices
{
    public class PriceCheckAddressPairInTariffParameter
    {
        public int OFF_Id { get; set; }
        public int TAR_Id { get; set; }
        public int GZO_Id_From { get; set; }
        public int GZO_Id_To { get; set; }
        public int COU_Id_From { get; set; }
        public int COU_Id_To { get; set; }
        public string ZipCode_From { get; set; }
        public string ZipCode_To { get; set; }
        public string City_From { get; set; }
        public string City_To { get; set; }
    }
}
