/*
 * Mutable data holder for a vehicle's emission, weight, axle, size and engine attributes plus a
 * profile name. Every value except the particle-filter flag can be left null, and nothing here
 * validates values or fixes their units.
 */
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.GisProvider
{
    public class VehicleDimensions
    {
        public EMC_EmissionClass? EmissionClass { get; set; }
        public int? Co2EmissionClassEU { get; set; }
        public int? TotalWeight { get; set; }
        public int? AxleWeight { get; set; }
        public int? NumberOfAxles { get; set; }
        public int? Height { get; set; }
        public int? Length { get; set; }
        public int? Width { get; set; }
        public int? CylinderCapacity { get; set; }
        public int? HeightAboveFrontAxle { get; set; }
        public bool ParticleFilterInstalled { get; set; }
        public string? VehicleProfile { get; set; }
        public decimal? FuelConsumption { get; set; }
    }
}
