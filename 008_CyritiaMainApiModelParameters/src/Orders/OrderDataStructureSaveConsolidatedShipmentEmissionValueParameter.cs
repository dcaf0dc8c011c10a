/*
 * Pairs OFF_Id and SHI_Id with one decimal? that can stay null rather than 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureSaveConsolidatedShipmentEmissionValueParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj structure
    public int SHI_Id { get; set; }
    public decimal? SHI_CalculatedEmissionEstimate { get; set; }
}
