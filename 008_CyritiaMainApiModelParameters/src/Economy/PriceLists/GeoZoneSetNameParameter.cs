/*
 * Holds integers plus a GZO_Name string that stays null until assigned; no trimming or checks
 * happen here.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneSetNameParameter
    {
        public int OFF_Id { get; set; }
        public int GZO_Id { get; set; }
        public string GZO_Name { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
