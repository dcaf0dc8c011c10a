/*
 * Holds an OFF_Id and an FDE_Id, both 0 until they are set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class FerryDepartureCheckDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int FDE_Id { get; set; }
    }
}
