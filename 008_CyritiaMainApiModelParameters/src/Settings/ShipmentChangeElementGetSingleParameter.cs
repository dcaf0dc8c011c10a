/*
 * Holds OFF_Id and SCE_Id; either one reads 0 if the caller never sets it.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ShipmentChangeElementGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int SCE_Id { get; set; }
    }
}
