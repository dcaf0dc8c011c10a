/*
 * Holds OFF_Id and CGR_Id, both integers defaulting to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ConsignmentGroupGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int CGR_Id { get; set; }
    }
}
