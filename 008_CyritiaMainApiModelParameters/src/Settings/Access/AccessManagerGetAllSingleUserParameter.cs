/*
 * Holds OFF_Id and USR_Id, both integers defaulting to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings.Access
{
    public class AccessManagerGetAllSingleUserParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
    }
}
