/*
 * Holds OFF_Id and ZDC_Id with the ZDC_Active flag; unset values read 0 or false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ZoneDirectionCodeSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int ZDC_Id { get; set; }
        public bool ZDC_Active { get; set; }
    }
}
