/*
 * Holds OFF_Id and WOT_Id as settable integers, each 0 until it is assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class WorkTypeDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int WOT_Id { get; set; }
    }
}
