/*
 * Pairs OFF_Id with PIT_Id as two settable ints, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.OrderExports
{
    public class OrderExportSavePriceItemParameter
    {
        public int OFF_Id { get; set; }
        public int PIT_Id { get; set; }
    }
}
