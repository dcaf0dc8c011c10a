/*
 * Carries an OFF_Id together with a SCO_Id, each 0 when not assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class SubcontractorGetSingleParameter
    {
        public int OFF_Id { get; set; }

        public int SCO_Id { get; set; }
    }
}
