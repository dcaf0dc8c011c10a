/*
 * Pairs the integer keys OFF_Id and LCA_Id in one object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class LoadCarrierGetLoadCarrierParameter
    {
        public int OFF_Id { get; set; }
        public int LCA_Id { get; set; }
    }
}
