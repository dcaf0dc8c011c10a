/*
 * Holds OFF_Id and WOT_Id; either one reads 0 if the caller never sets it.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class WorkTypeGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int WOT_Id { get; set; }
    }
}
