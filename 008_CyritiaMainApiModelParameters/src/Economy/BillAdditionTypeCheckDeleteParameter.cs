/*
 * Pairs OFF_Id with BAT_Id; both ints stay zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class BillAdditionTypeCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int BAT_Id { get; set; }
    }
}
