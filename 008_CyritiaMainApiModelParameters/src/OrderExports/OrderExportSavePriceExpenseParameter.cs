/*
 * Pairs OFF_Id with PEX_Id as two settable ints, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.OrderExports
{
    public class OrderExportSavePriceExpenseParameter
    {
        public int OFF_Id { get; set; }
        public int PEX_Id { get; set; }
    }
}
