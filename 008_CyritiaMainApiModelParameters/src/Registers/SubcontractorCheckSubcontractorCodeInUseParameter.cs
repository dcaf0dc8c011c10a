/*
 * Holds an OFF_Id, a SCO_Id and a SCO_Code string that is null until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class SubcontractorCheckSubcontractorCodeInUseParameter
    {
        public int OFF_Id { get; set; }

        public int SCO_Id { get; set; }

        public string SCO_Code { get; set; }
    }
}
