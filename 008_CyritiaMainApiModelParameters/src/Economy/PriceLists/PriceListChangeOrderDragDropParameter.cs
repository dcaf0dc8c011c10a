/*
 * Names the price list to move and the one it is dropped onto, within OFF_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class PriceListChangeOrderDragDropParameter
    {
        public int OFF_Id { get; set; }
        public int PLI_Id_Move { get; set; }
        public int PLI_Id_Target { get; set; }
    }
}
