/*
 * Declares the transaction trio and two map lookups for a customer, both returning DataSet.
 */
using System;
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Web.Customer
{
    public interface IMap
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        DataSet GetVehicleAndDeliveryInfoForCustomer(int OFF_Id, int CUS_Id, int? DEL_Id);
        /// <summary>
        /// Keeps the nullable DEL_Id and adds VHC_Id and EMP_Id, nullable Id_From and
        /// PositionSince, and a UsePositionHistory flag.
        /// </summary>
        DataSet GetVehicleAndDeliveryInfoForCustomerNew(int OFF_Id, int CUS_Id, int? DEL_Id, int VHC_Id, int EMP_Id, int? Id_From, DateTime? PositionSince, bool UsePositionHistory);
    }
}
