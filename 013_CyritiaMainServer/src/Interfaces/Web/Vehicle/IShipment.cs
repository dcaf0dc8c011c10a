using System;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Web.Vehicle
{
    /// <summary>
    /// Every member takes both OFF_Id and VHC_Id, so callers must always pass the provider together
    /// with the vehicle.
    /// </summary>
    public interface IShipment
    {
        /// <summary>
        /// Takes the same arguments as GetVehicleShipments; keep both signatures aligned when
        /// adding filters.
        /// </summary>
        DataSet GetVehicleSummary(int OFF_Id, int VHC_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra);

        DataSet GetVehicleShipments(int OFF_Id, int VHC_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra);

        /// <summary>
        /// Check ownership of delivery to logistic provider vehicle.
        /// </summary>
        bool CheckOwnershipDelivery(int OFF_Id, int VHC_Id, int DEL_Id);

        /// <summary>
        /// Check ownership of shipment to logistic provider vehicle.
        /// </summary>
        bool CheckOwnershipShipment(int OFF_Id, int VHC_Id, int SHI_Id);
    }
}
