/*
 * Lists zip codes for price zone PZO_Id in collection PZO_PZC_Id and country COU_Id, filtered by
 * KeyWord under SearchMode.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class PriceZoneGetAllZipCodesParameter
    {
        public int OFF_Id { get; set; }
        public int PZO_Id { get; set; }
        public int PZO_PZC_Id { get; set; }
        public int COU_Id { get; set; }
        public string KeyWord { get; set; }
        public string SearchMode { get; set; }
    }
}
