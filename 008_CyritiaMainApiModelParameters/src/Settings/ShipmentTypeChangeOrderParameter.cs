/*
 * Holds OFF_Id, REG_Id and a lowercase up flag; unset integers read 0 and up reads false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ShipmentTypeChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
        public bool up { get; set; }
    }
}
