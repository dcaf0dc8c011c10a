/*
 * Holds an OFF_Id and a FUE_Id, both of which read 0 until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class FuelCheckDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int FUE_Id { get; set; }
    }
}
