/*
 * Holds a single OFF_Id value, which defaults to 0 until it is set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class SubcontractorGetSubcontractorLookUpForImportServiceParameter
    {
        public int OFF_Id { get; set; }
    }
}
