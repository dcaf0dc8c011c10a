/*
 * Holds OFF_Id and UGR_Id, both integers defaulting to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings.Access
{
    public class AccessManagerGetAllSingleGroupParameter
    {
        public int OFF_Id { get; set; }
        public int UGR_Id { get; set; }
    }
}
