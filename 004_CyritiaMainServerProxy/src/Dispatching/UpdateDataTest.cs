/*
 * Forwards the update-data queries and returns each result typed as a DataContainer. Each method
 * builds a fresh request object named UpdateDataTest plus the method name. It sends that object
 * with the route "/DispatchingUpdateDataTest/<MethodName>/" and null through RestCall on the
 * injected caller. The class keeps no state besides the caller, so the calls are independent of
 * each other and of their order.
 */
using System.Buffers;
using System.Collections.Generic;
using Cyritia.Main.Api.Model.Parameters;
using Cyritia.Main.Api.Model.Parameters.Dispatching;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Dispatching;

namespace Cyritia.Main.ServerProxy.Dispatching
{
    public class UpdateDataTest
         : IUpdateDataTest
    {
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// The caller is kept unchecked; a null reference only fails when the first method
        /// dereferences it.
        /// </summary>
        public UpdateDataTest(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public DataContainer GetDeliveryData(int OFF_Id, int DEL_Id)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingUpdateDataTest/GetDeliveryData/", new UpdateDataTestGetDeliveryDataParameter
            {
                OFF_Id = OFF_Id, DEL_Id = DEL_Id
            }, null);
        }

        /// <summary>
        /// The request carries PSC_Id and FBS_Id together with OFF_Id. The pairing is passed
        /// through without any check here.
        /// </summary>
        public DataContainer GetDeliveryScanData(int OFF_Id, int PSC_Id, int FBS_Id)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingUpdateDataTest/GetDeliveryScanData/", new UpdateDataTestGetDeliveryScanDataParameter
            {
                OFF_Id = OFF_Id, PSC_Id = PSC_Id, FBS_Id = FBS_Id
            }, null);
        }

        public DataContainer GetShipmentUpdateData(int OFF_Id, int SHI_Id)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingUpdateDataTest/GetShipmentUpdateData/", new UpdateDataTestGetShipmentUpdateDataParameter
            {
                OFF_Id = OFF_Id, SHI_Id = SHI_Id
            }, null);
        }

        /// <summary>
        /// The list is placed in the request's parameters field without any check. A null or empty
        /// list is forwarded unchanged.
        /// </summary>
        public DataContainer GetShipmentResourceSuggestionData(List<ResourceSuggestionParameters> parameters)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingUpdateDataTest/GetShipmentResourceSuggestionData/", new UpdateDataTestGetShipmentResourceSuggestionDataParameter
            {
                parameters = parameters
            }, null);
        }

        /// <summary>
        /// Like GetShipmentResourceSuggestionData, this takes a whole list and forwards it in one
        /// request instead of making one call per element.
        /// </summary>
        public DataContainer GetShipmentSortingAndEstimatedTimesData(List<AddressIndiciesParameters> parameters)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingUpdateDataTest/GetShipmentSortingAndEstimatedTimesData/", new UpdateDataTestGetShipmentSortingAndEstimatedTimesDataParameter
            {
                parameters = parameters
            }, null);
        }

        /// <summary>
        /// DEL_Id_Consignment is sent as given next to SHI_Id; no relation between them is enforced
        /// here.
        /// </summary>
        public DataContainer GetShipmentCost(int OFF_Id, int SHI_Id, int DEL_Id_Consignment)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingUpdateDataTest/GetShipmentCost/", new UpdateDataTestGetShipmentCostParameter
            {
                OFF_Id = OFF_Id, SHI_Id = SHI_Id, DEL_Id_Consignment = DEL_Id_Consignment
            }, null);
        }
    }
}
