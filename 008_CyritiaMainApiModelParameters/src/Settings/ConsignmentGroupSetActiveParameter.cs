/*
 * Holds OFF_Id, CGR_Id and a CGR_Active flag defaulting to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ConsignmentGroupSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int CGR_Id { get; set; }
        public bool CGR_Active { get; set; }
    }
}
