/*
 * Declares read-only data fetches for deliveries, scans, shipment updates, resource suggestions,
 * sorting and cost, each returning a DataContainer.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Interfaces.Dispatching
{
    public interface IUpdateDataTest
    {
        DataContainer GetDeliveryData(int OFF_Id, int DEL_Id);
        DataContainer GetDeliveryScanData(int OFF_Id, int PSC_Id, int FBS_Id);
        DataContainer GetShipmentUpdateData(int OFF_Id, int SHI_Id);
        DataContainer GetShipmentResourceSuggestionData(List<ResourceSuggestionParameters> parameters);
        DataContainer GetShipmentSortingAndEstimatedTimesData(List<AddressIndiciesParameters> parameters);
        /// <summary>
        /// Adds DEL_Id_Consignment to the shipment key when fetching cost.
        /// </summary>
        DataContainer GetShipmentCost(int OFF_Id, int SHI_Id, int DEL_Id_Consignment);
    }
}
