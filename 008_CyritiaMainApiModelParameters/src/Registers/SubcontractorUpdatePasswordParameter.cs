/*
 * Holds an OFF_Id, a SCO_Id and a newPassword string, which is null until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class SubcontractorUpdatePasswordParameter
    {
        public int OFF_Id { get; set; }

        public int SCO_Id { get; set; }

        public string newPassword { get; set; }
    }
}
