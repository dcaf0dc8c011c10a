/*
 * Holds OFF_Id and WSS_Id as settable integers, each reading 0 until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class WebStyleSheetSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int WSS_Id { get; set; }
    }
}
