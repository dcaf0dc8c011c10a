/*
 * Carries an OFF_Id and a FUE_Id pair; each defaults to 0 when unassigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class FuelDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int FUE_Id { get; set; }
    }
}
