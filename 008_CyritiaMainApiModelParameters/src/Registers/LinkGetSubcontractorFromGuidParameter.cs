/*
 * Holds an OFF_Id and a SCO_Guid kept as a string, null until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class LinkGetSubcontractorFromGuidParameter
    {
        public int OFF_Id { get; set; }

        public string SCO_Guid { get; set; }
    }
}
