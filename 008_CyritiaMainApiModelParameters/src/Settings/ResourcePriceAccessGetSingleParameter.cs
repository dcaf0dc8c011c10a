/*
 * Holds OFF_Id and RPA_Id; either one reads 0 if the caller never sets it.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ResourcePriceAccessGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int RPA_Id { get; set; }
    }
}
