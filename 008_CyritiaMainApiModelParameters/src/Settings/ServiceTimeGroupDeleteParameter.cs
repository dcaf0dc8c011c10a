/*
 * Holds OFF_Id and STG_Id as settable integers, each 0 until it is assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ServiceTimeGroupDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int STG_Id { get; set; }
    }
}
