/*
 * Declares the data calls a file-storage poller works through: listing storages to poll, saving
 * storage and file records, attaching files to deliveries and assignment lists, and reading or
 * writing keyed storage attributes. The save calls return an int.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.FileStorage
{
    public interface IPollerService
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        /// <summary>
        /// Takes no parameters. It is one of two members here without an OFF_Id.
        /// </summary>
        List<Model.FileStorage> GetFileStoragesForPolling();
        int RegisterAssignmentListById(int OFF_Id, int FST_Id, int FSF_Id, string assignmentListId);
        int SaveDeliveryAttachment(int OFF_Id, int DEA_Id, int DEA_DEL_Id, int DEA_FSF_Id, int? DEA_FFT_Id, string DEA_Comment, string DEA_OrderId, string DEA_FreightBill, bool DEA_NoExport);
        /// <summary>
        /// Returns int?, so a caller must handle a null result.
        /// </summary>
        int? GetMatchingOrdersForFreightBill(int OFF_Id, string freightBill);
        int? GetFileStorageAttribute(int OFF_Id, int FST_Id, string key);
        /// <summary>
        /// The value goes into one of four nullable typed slots. GetFileStorageAttribute reads back
        /// only an int?.
        /// </summary>
        bool SetFileStorageAttribute(int OFF_Id, int FST_Id, string key, int? integerValue, DateTime? dateValue, string stringValue, decimal? decimalValue);
        int SaveFileStorage(int OFF_Id, int FST_Id, int FST_FFT_Id, string FST_Name, string FST_SourceFolder, bool FST_MatchByFreightBillNumber, string FST_PollerClass, string FST_PollerSettings, string FST_ReaderClass, string FST_ReaderSettings, bool FST_Active);
        int SaveFileStorageFile(int OFF_Id, int FSF_Id, int FSF_FST_Id, int? FSF_FFT_Id, string FSF_OriginalFileName, string FSF_StoragePath);
        /// <summary>
        /// Takes only the key, with no OFF_Id.
        /// </summary>
        bool ValidateFileStorageWebAccessKey(string key);
    }

}
