/*
 * Holds an OFF_Id and a falling flag, defaulting to 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class DeliveryCreateTypeChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }
}
