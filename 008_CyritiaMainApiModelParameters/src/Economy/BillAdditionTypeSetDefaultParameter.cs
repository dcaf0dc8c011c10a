/*
 * Pairs OFF_Id with BAT_Id in one settable parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class BillAdditionTypeSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int BAT_Id { get; set; }
    }
}
