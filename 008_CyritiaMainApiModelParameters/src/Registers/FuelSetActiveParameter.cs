/*
 * Holds an OFF_Id, a FUE_Id and a FUE_Active flag, which defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class FuelSetActiveParameter
    {
        public int OFF_Id { get; set; }

        public int FUE_Id { get; set; }

        public bool FUE_Active { get; set; }
    }
}
