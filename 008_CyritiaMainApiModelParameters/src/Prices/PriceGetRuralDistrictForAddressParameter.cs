/*
 * Same fields as the price-zone parameter except the last string is City, not ZipCity: OFF_Id,
 * PZC_Id, GZO_Id, COU_Id and zip code.
 */
namespace Cyritia.Main.Api.Model.Parameters.Prices
{
    public class PriceGetRuralDistrictForAddressParameter
    {
        public int OFF_Id { get; set; }
        public int PZC_Id { get; set; }
        public int GZO_Id { get; set; }
        public int COU_Id { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
    }
}
