/*
 * Declares read calls that return DataContainer data for a delivery, a scan, a shipment update,
 * resource suggestions, sorting with estimated times, and shipment cost. Two of the reads take
 * lists of ResourceSuggestionParameters and AddressIndiciesParameters.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching
{
    public interface IUpdateDataTest
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataContainer GetDeliveryData(int OFF_Id, int DEL_Id);
        /// <summary>
        /// The scan read is keyed by both PSC_Id and FBS_Id together.
        /// </summary>
        DataContainer GetDeliveryScanData(int OFF_Id, int PSC_Id, int FBS_Id);
        DataContainer GetShipmentUpdateData(int OFF_Id, int SHI_Id);

        DataContainer GetShipmentResourceSuggestionData(List<ResourceSuggestionParameters> parameters);
        DataContainer GetShipmentSortingAndEstimatedTimesData(List<AddressIndiciesParameters> parameters);

        DataContainer GetShipmentCost(int OFF_Id, int SHI_Id, int DEL_Id_Consignment);

    }

}
