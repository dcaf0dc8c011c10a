/*
 * Carries OFF_Id, BAT_Id and a BAT_Active value that defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class BillAdditionTypeSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int BAT_Id { get; set; }
        public bool BAT_Active { get; set; }
    }
}
