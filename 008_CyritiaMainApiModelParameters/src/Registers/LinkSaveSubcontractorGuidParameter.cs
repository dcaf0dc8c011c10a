/*
 * Holds an OFF_Id, a SCO_Id, a SCO_Guid string, a USR_Id and a partnershipType flag;
 * partnershipType is a bool, so it has only two values and defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class LinkSaveSubcontractorGuidParameter
    {
        public int OFF_Id { get; set; }

        public int SCO_Id { get; set; }

        public string SCO_Guid { get; set; }
        
        public int USR_Id { get; set; }

        public bool partnershipType { get; set; }
    }
}
