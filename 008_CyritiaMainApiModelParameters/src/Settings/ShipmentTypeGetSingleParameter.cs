/*
 * Holds OFF_Id and STY_Id; either one reads 0 if the caller never sets it.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ShipmentTypeGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int STY_Id { get; set; }
    }
}
