/*
 * Holds OFF_Id and REG_Id as settable integers, each 0 until it is assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ShipmentTypeDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
    }
}
