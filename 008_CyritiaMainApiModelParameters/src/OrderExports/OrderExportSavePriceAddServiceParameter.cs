/*
 * Pairs OFF_Id with PAS_Id as two settable ints, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.OrderExports
{
    public class OrderExportSavePriceAddServiceParameter
    {
        public int OFF_Id { get; set; }
        public int PAS_Id { get; set; }
    }
}
