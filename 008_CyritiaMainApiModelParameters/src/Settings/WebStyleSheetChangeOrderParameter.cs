/*
 * Holds OFF_Id, WSS_Id and the Up flag; unset integers read 0 and Up reads false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class WebStyleSheetChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int WSS_Id { get; set; }
        public bool Up { get; set; }
    }
}
