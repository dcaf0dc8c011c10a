/*
 * Holds OFF_Id, itemId and an active flag; unset, these are 0, 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class DeliveryCreateTypeSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int itemId { get; set; }
        public bool active { get; set; }
    }
}
