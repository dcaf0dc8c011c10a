/*
 * Holds only an OFF_Id, which reads 0 if it is never set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class FuelGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
