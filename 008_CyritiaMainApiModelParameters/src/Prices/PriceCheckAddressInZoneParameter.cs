/*
 * Holds OFF_Id, PZO_Id and GZO_Id keys plus one address: a COU_Id with zip code and city strings.
 */
namespace Cyritia.Main.Api.Model.Parameters.Prices
{
    public class PriceCheckAddressInZoneParameter
    {
        public int OFF_Id { get; set; }
        public int PZO_Id { get; set; }
        public int GZO_Id { get; set; }
        public int COU_Id { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
    }
}
