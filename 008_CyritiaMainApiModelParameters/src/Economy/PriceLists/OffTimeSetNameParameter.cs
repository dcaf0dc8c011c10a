/*
 * Holds integers plus an OTI_Name string that stays null until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class OffTimeSetNameParameter
    {
        public int OFF_Id { get; set; }
        public int OTI_Id { get; set; }
        public string OTI_Name { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
