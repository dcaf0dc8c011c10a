/*
 * Holds OFF_Id, PZC_Id and GZO_Id plus a COU_Id, zip code and ZipCity string; the rural-district
 * parameter names that string City.
 */
namespace Cyritia.Main.Api.Model.Parameters.Prices
{
    public class PriceGetPriceZoneForAddressParameter
    {
        public int OFF_Id { get; set; }
        public int PZC_Id { get; set; }
        public int GZO_Id { get; set; }
        public int COU_Id { get; set; }
        public string ZipCode { get; set; }
        public string ZipCity { get; set; }
    }
}
