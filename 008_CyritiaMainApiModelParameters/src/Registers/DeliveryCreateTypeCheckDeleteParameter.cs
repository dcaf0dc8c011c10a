/*
 * Holds OFF_Id and a generic itemId, both 0 unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class DeliveryCreateTypeCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int itemId { get; set; }
    }
}
