/*
 * Holds an OFF_Id, a SCO_Id and a SCO_Active flag, which defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class SubcontractorSetActiveParameter
    {
        public int OFF_Id { get; set; }

        public int SCO_Id { get; set; }

        public bool SCO_Active { get; set; }
    }
}
