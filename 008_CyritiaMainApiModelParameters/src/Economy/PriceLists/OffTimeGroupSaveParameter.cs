/*
 * Holds integer ids plus the strings OTG_Name and OTG_Descr, which stay null until assigned;
 * nothing here validates them.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class OffTimeGroupSaveParameter
    {
        public int OFF_Id { get; set; }
        public int OTG_Id { get; set; }
        public int PLI_Id { get; set; }
        public string OTG_Name { get; set; }
        public string OTG_Descr { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
