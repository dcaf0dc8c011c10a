/*
 * Holds OFF_Id and STG_Id; either one reads 0 if the caller never sets it.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ServiceTimeGroupGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int STG_Id { get; set; }
    }
}
