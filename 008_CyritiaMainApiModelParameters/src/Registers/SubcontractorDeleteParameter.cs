/*
 * Carries an OFF_Id and a SCO_Id pair; each defaults to 0 when unassigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class SubcontractorDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int SCO_Id { get; set; }
    }
}
