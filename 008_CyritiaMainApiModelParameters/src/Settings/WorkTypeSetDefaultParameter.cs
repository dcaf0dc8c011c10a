/*
 * Holds OFF_Id and WOT_Id as settable integers, each reading 0 until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class WorkTypeSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int WOT_Id { get; set; }
    }
}
