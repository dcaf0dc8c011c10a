/*
 * Holds an OFF_Id and a SCO_Id, both of which read 0 until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class SubcontractorCheckDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int SCO_Id { get; set; }
    }
}
