/*
 * Declares the read side of dispatching. Single-record getters are keyed by OFF_Id plus a record
 * id, and bulk reads cover region lists or date ranges. Results come back as a DataContainer or as
 * typed models from the dispatch model namespace.
 */
using Cyritia.Main.Model.Dispatch;

using System;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching
{
    public interface IDispatchV2
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();


        /// <summary>
        /// increaseUpdateCounter is the only flag among these getters. The queue position lookup is
        /// keyed by vehicle and employee rather than by an id of its own.
        /// </summary>
        DataContainer GetSingleDelivery(int OFF_Id, int DEL_Id, bool increaseUpdateCounter);
        QueuePosition GetSingleQueuePosition(int OFF_Id, int VHC_Id, int EMP_Id);
        WorkingSession GetSingleWorkingSession(int OFF_Id, int WSE_Id);
        ShipmentChange GetSingleShipmentChange(int OFF_Id, int SCA_Id);
        FreeTextMessage GetSingleFreeTextMessage(int OFF_Id, int FTM_Id);
        Customer GetSingleCustomer(int OFF_Id, int CUS_Id);
        List<FreeTextMessage> GetFreeTextMessages(int OFF_Id, DateTime dateFrom, DateTime dateTo);
        PositionLog GetSinglePositionLog(int OFF_Id, int POL_Id);
        DataContainer GetAll(int OFF_Id, List<int> REG_Ids);
        Cyritia.Main.Model.StateWindowSettings GetSettingsData(int OFF_Id, int SWG_Id, int USR_Id);
        VerificationData GetVerificationData(int OFF_Id, List<int> REG_Ids, DateTime? DateFrom, int secondsBehind);
        List<TemperatureLogData> GetInvalidLogData(int OFF_Id);
    }
}
