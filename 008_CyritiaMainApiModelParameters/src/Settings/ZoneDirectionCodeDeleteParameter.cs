/*
 * Holds OFF_Id and ZDC_Id as settable integers, each 0 until it is assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ZoneDirectionCodeDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int ZDC_Id { get; set; }
    }
}
