/*
 * Holds an OFF_Id, a SCO_Id and a SCO_LedgerNumber kept as a string, which is null until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class SubcontractorCheckSubcontractorLedgerNumberInUseParameter
    {
        public int OFF_Id { get; set; }

        public int SCO_Id { get; set; }

        public string SCO_LedgerNumber { get; set; }
    }
}
