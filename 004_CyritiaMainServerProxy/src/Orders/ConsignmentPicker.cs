/*
 * Forwards a consignment search to the injected caller and returns the List<Delivery> that
 * RestCall yields, keeping no state beyond that caller.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Orders;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.ServerProxy;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Orders
{
    public class ConsignmentPicker : IConsignmentPicker
    {
        private readonly ICallerBase _callerBase;
        public ConsignmentPicker(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// The nullable fromDate, untilDate and id reach the parameter object as null when left
        /// unset, so open ends of the range are passed on rather than filled in here.
        /// </summary>
        public List<Delivery> SearchConsignments(int OFF_Id, int CUS_Id, int SCO_Id, int EMP_Id, int VHC_Id, DateTime? fromDate, DateTime? untilDate, string searchMode, int? id)
        {
            return _callerBase.RestCall<List<Delivery>>("/OrdersConsignmentPicker/SearchConsignments/", new ConsignmentPickerSearchConsignmentsParameter() { OFF_Id = OFF_Id, CUS_Id = CUS_Id, SCO_Id = SCO_Id, EMP_Id = EMP_Id, VHC_Id = VHC_Id, fromDate = fromDate, untilDate = untilDate, searchMode = searchMode, id = id });
            
        }

    }
}
