/*
 * Pairs OFF_Id with DEX_Id as two settable ints, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.OrderExports
{
    public class OrderExportSaveDirectExpenseParameter
    {
        public int OFF_Id { get; set; }
        public int DEX_Id { get; set; }
    }
}
