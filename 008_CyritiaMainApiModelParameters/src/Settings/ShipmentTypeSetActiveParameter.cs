/*
 * Holds OFF_Id and REG_Id with the REG_Active flag; an integer left unset reads 0 and the flag
 * reads false.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ShipmentTypeSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
        public bool REG_Active { get; set; }
    }
}
