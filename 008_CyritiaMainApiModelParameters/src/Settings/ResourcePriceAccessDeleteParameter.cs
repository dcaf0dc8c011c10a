/*
 * Holds OFF_Id and RPA_Id as settable integers, each 0 until it is assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ResourcePriceAccessDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int RPA_Id { get; set; }
    }
}
