/*
 * Holds OFF_Id and ZDC_Id as settable integers, each reading 0 until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ZoneDirectionCodeSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int ZDC_Id { get; set; }
    }
}
