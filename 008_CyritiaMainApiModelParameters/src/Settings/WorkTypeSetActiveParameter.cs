/*
 * Holds OFF_Id and WOT_Id with the WOT_Active flag; unset values read 0 or false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class WorkTypeSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int WOT_Id { get; set; }
        public bool WOT_Active { get; set; }
    }
}
