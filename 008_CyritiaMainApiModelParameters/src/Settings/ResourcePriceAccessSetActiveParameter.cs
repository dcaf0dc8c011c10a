/*
 * Holds OFF_Id and RPA_Id with the RPA_Active flag; unset values read 0 or false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ResourcePriceAccessSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int RPA_Id { get; set; }
        public bool RPA_Active { get; set; }
    }
}
