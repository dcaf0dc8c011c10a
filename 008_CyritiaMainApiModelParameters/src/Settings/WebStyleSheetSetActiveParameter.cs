/*
 * Holds OFF_Id and WSS_Id with the WSS_Active flag; unset values read 0 or false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class WebStyleSheetSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int WSS_Id { get; set; }
        public bool WSS_Active {  get; set; }
    }
}
