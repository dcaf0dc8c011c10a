/*
 * Holds integers plus an OTG_Name string that stays null until assigned; no checks happen here.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class OffTimeGroupSetNameParameter
    {
        public int OFF_Id { get; set; }
        public int OTG_Id { get; set; }
        public string OTG_Name { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
