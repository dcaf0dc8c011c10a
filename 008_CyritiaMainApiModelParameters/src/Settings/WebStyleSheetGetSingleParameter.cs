/*
 * Holds OFF_Id and WSS_Id; either one reads 0 if the caller never sets it.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class WebStyleSheetGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int WSS_Id { get; set; }
    }
}
