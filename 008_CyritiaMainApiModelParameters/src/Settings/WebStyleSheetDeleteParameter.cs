/*
 * Holds OFF_Id and WSS_Id as settable integers, each 0 until it is assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class WebStyleSheetDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int WSS_Id { get; set; }
    }
}
