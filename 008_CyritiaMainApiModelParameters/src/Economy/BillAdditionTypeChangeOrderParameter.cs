/*
 * Bundles OFF_Id, BAT_Id and an Up flag into one parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class BillAdditionTypeChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int BAT_Id { get; set; }
        public bool Up { get; set; }
    }
}
