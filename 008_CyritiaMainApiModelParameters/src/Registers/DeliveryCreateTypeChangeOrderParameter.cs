/*
 * Holds OFF_Id, itemId and a lower-case up flag; unset, these are 0, 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class DeliveryCreateTypeChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int itemId { get; set; }
        public bool up { get; set; }
    }
}
