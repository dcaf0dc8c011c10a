/*
 * Declares the contracts for external data exchange settings: customers, formats and their text
 * fields, transfers, transports, the exchange log and status checks. Every member takes OFF_Id
 * first except those whose first parameter is a model object, and every interface inherits
 * Nics.Module.IFModule and ICommonTransaction. EDT_Id links several of them: it keys
 * IExternalDataTransfer and also scopes GetAllForTransfer, the log query and
 * ResendBatchSyncActions.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings.EdiSettings
{
    public interface IExternalDataCustomer : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD
        ExternalDataCustomer GetNew(int OFF_Id);
        bool Delete(int OFF_Id, int EDC_Id);
        ExternalDataCustomer GetSingle(int OFF_Id, int EDC_Id);
        /// <summary>
        /// Save and Update both take the whole ExternalDataCustomer and return void, unlike Delete,
        /// which returns a bool.
        /// </summary>
        void Save(ExternalDataCustomer mod);
        List<ExternalDataCustomer> GetAllForTransfer(int OFF_Id, int EDT_Id);
        void Update(ExternalDataCustomer mod);

        #endregion CRUD
    }

    public interface IExternalDataFormat : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD
        ExternalDataFormat GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int EDF_Id, bool EDF_Active);
        bool CheckDelete(int OFF_Id, int EDF_Id);
        bool Delete(int OFF_Id, int EDF_Id);
        bool ChangeOrder(int OFF_Id, int EDF_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<ExternalDataFormat> Search(int OFF_Id, bool activeOnly);
        ExternalDataFormat GetSingle(int OFF_Id, int EDF_Id);

        /// <summary>
        /// SaveFixedFormat takes EFI_ values one by one and returns an int, apart from the EDF_Id
        /// that keys the rest of this interface.
        /// </summary>
        int SaveFixedFormat(int OFF_Id, int EFI_Id, int EFI_EIT_Id, string EFI_Name, string EFI_TransformTemplate, string EFI_ExampleFile);
        /// <summary>
        /// Besides the model, Save takes a storePreviousVersion flag and a USR_Id.
        /// </summary>
        void Save(ExternalDataFormat mod, bool storePreviousVersion, int USR_Id);
        #endregion CRUD
    }

    /// <summary>
    /// Text fields have only delete and write members here, with no GetNew or GetSingle.
    /// </summary>
    public interface IExternalDataFormatTextField : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD

        bool Delete(int OFF_Id, int EFF_Id);
        void Save(ExternalDataFormatTextField mod);
        void Update(ExternalDataFormatTextField mod);
        #endregion CRUD
    }

    public interface IExternalDataLog : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD
        /// <summary>
        /// Import, Export and OnlyShowLatestExports are plain bools that must always be supplied.
        /// Errors, Warnings, Handled and Retries are bool?, so each can be null as a third value
        /// besides true and false. The date range comes as two DateTime values.
        /// </summary>
        List<ExternalDataLogRow> GetExternalDataLogRows(int OFF_Id, int EDT_Id, int CUS_Id, DateTime DateFrom, DateTime DateTo, bool Import, bool Export, bool? Errors, bool? Warnings, bool? Handled, bool? Retries, bool OnlyShowLatestExports, string searchMode, string searchKey);
        #endregion CRUD
    }

    /// <summary>
    /// The CRUD region here is empty; every member follows it and works by SYA_Id, by EDL_Id or on
    /// pollers.
    /// </summary>
    public interface IExternalDataStatusCheck : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD
        #endregion CRUD
        List<ExternalDataStatusCheckSyncAction> GetSyncActions(int OFF_Id, string searchMode, string searchKey);
        List<ExternalDataStatusCheckPoller> GetPollers(int OFF_Id);
        bool ResendSyncAction(int OFF_Id, int SYA_Id, int EDL_Id);
        /// <summary>
        /// Takes an EDT_Id and a BatchCount instead of a single SYA_Id.
        /// </summary>
        bool ResendBatchSyncActions(int OFF_Id, int EDT_Id, int BatchCount);
        bool ReimportExternalDataLog(int OFF_Id, int EDL_Id, int USR_Id, bool AllOrders);
        bool CancelSyncAction(int OFF_Id, int SYA_Id, int USR_Id, string messageType);
        bool RemoveSyncActionDelay(int OFF_Id, int SYA_Id);
    }

    public interface IExternalDataTransfer : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD
        ExternalDataTransfer GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int EDT_Id, bool EDT_Active);
        bool CheckDelete(int OFF_Id, int EDT_Id);
        bool Delete(int OFF_Id, int EDT_Id);
        bool ChangeOrder(int OFF_Id, int EDT_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<ExternalDataTransfer> Search(int OFF_Id, bool activeOnly);
        ExternalDataTransfer GetSingle(int OFF_Id, int EDT_Id);
        void Save(ExternalDataTransfer mod);
        void SaveExampleFile(ExternalDataTransfer mod);
        #endregion CRUD
    }

    public interface IExternalDataTransport : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD
        ExternalDataTransport GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int ETP_Id, bool ETP_Active);
        bool CheckDelete(int OFF_Id, int ETP_Id);
        bool Delete(int OFF_Id, int ETP_Id);
        bool ChangeOrder(int OFF_Id, int ETP_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<ExternalDataTransport> Search(int OFF_Id, bool activeOnly);
        ExternalDataTransport GetSingle(int OFF_Id, int ETP_Id);
        void Save(ExternalDataTransport mod);
        #endregion CRUD
    }
}
