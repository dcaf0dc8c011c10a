/*
 * Holds OFF_Id, CGR_Id and an Up flag that defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ConsignmentGroupChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int CGR_Id { get; set; }
        public bool Up { get; set; }
    }
}
