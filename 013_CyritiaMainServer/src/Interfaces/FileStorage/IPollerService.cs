/*
 * Declares polling of file storages. It covers registering assignment lists, saving storage files
 * and delivery attachments, matching freight bills to orders, typed attributes for each storage,
 * and web key validation.
 */
using Cyritia.Main.Model;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.FileStorage
{
    public interface IPollerService
    {
        List<Cyritia.Main.Model.FileStorage> GetFileStoragesForPolling();
        int RegisterAssignmentListById(int OFF_Id, int FST_Id, int FSF_Id, string assignmentListId);
        int SaveDeliveryAttachment(int OFF_Id, int DEA_Id, int DEA_DEL_Id, int DEA_FSF_Id, int DEA_FFT_Id, string DEA_Comment, string DEA_OrderId, string DEA_FreightBill, bool DEA_NoExport);
        int? GetMatchingOrdersForFreightBill(int OFF_Id, string freightBill);
        /// <summary>
        /// Reads an attribute by key as an int?, while SetFileStorageAttribute writes integer,
        /// date, string and decimal values.
        /// </summary>
        int? GetFileStorageAttribute(int OFF_Id, int FST_Id, string key);
        bool SetFileStorageAttribute(int OFF_Id, int FST_Id, string key, int? integerValue, DateTime? dateValue, string stringValue, decimal? decimalValue);
        int SaveFileStorageFile(int OFF_Id, int FSF_Id, int FSF_FST_Id, int FSF_FFT_Id, string FSF_OriginalFileName, string FSF_StoragePath);
        /// <summary>
        /// Only the key is checked here, with no OFF_Id.
        /// </summary>
        bool ValidateFileStorageWebAccessKey(string key);
    }
}
