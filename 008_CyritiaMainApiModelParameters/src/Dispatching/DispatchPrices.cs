
/*
 * Four request shapes for price and cost calls, each holding OFF_Id plus one record id: SHI_Id in
 * two of them, then PAS_Id and PIT_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching
{
    public class ShipmentGetAddServicesParameter
    {
        public int OFF_Id { get; set; }
        public int SHI_Id { get; set; }
    }

    /// <summary>
    /// Field for field the same as ShipmentGetAddServicesParameter, so values can be copied across
    /// one to one.
    /// </summary>
    public class ShipmentsCalculateShipmentCostParameter
    {
        public int OFF_Id { get; set; }
        public int SHI_Id { get; set; }
    }

    public class ShipmentsCalculatePriceAddServiceCostParameter
    {
        public int OFF_Id { get; set; }
        public int PAS_Id { get; set; }
    }

    public class ShipmentsCalculatePriceItemCostParameter
    {
        public int OFF_Id { get; set; }
        public int PIT_Id { get; set; }
    }
}
