/*
 * Carries a shipment id and a nullable emission estimate, so a caller can pass null for the
 * estimate.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model
{
    public class UpdateShipmentEmissionEstimateParameters : ModelBase
    {
        public int SHI_Id { get; set; }
        public decimal? SHI_CalculatedEmissionEstimate { get; set; }
    }
}
