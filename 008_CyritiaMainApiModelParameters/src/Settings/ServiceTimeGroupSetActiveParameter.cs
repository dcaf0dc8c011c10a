/*
 * Holds OFF_Id and STG_Id with the STG_Active flag; unset values read 0 or false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ServiceTimeGroupSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int STG_Id { get; set; }
        public bool STG_Active { get; set; }
    }
}
