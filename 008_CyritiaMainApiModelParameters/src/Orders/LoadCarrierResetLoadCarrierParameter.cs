/*
 * Pairs OFF_Id with the string LCA_ReferenceId, null when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class LoadCarrierResetLoadCarrierParameter
    {
        public int OFF_Id { get; set; }
        public string LCA_ReferenceId { get; set; }
    }
}
