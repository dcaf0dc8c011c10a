/*
 * Exposes poller and POD operations by forwarding each call to one of two injected services.
 * Delivery attachments, file records, storage attributes, assignment lists and the list of
 * storages to poll go to the poller service. POD creation goes to the order pod creator provider.
 * No method adds logic of its own, so return values and exceptions come straight from those
 * services.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.FileStorage;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.FileStorage.Retriever.Core
{    
    public class PollerAccess : IPollerAccess
    {
        protected readonly IPollerService _pollerServiceDataSource;
        protected readonly IOrderPodCreatorProvider _orderPodCreatorProvider;
        public PollerAccess(IPollerService pollerServiceDataSource, IOrderPodCreatorProvider orderPodCreatorProvider)
        {
            _pollerServiceDataSource = pollerServiceDataSource;
            _orderPodCreatorProvider = orderPodCreatorProvider;
        }

        /// <summary>
        /// Tagged with MethodAccess at Create level, as SaveFileStorageFile is; the other methods
        /// carry no access attribute.
        /// </summary>
        [MethodAccess(ACL_AccessLevel.Create)]
        public int SaveDeliveryAttachment(int OFF_Id, int DEA_Id, int DEA_DEL_Id, int DEA_FSF_Id, int DEA_FFT_Id, string DEA_Comment, string DEA_OrderId, string DEA_FreightBill, bool DEA_NoExport)
        {
            return _pollerServiceDataSource.SaveDeliveryAttachment(OFF_Id, DEA_Id, DEA_DEL_Id, DEA_FSF_Id, DEA_FFT_Id, DEA_Comment, DEA_OrderId, DEA_FreightBill, DEA_NoExport);
        }

        /// <summary>
        /// A null from the poller service is passed back unchanged.
        /// </summary>
        public int? GetMatchingOrdersForFreightBill(int OFF_Id, string freightBill)
        {
            return _pollerServiceDataSource.GetMatchingOrdersForFreightBill(OFF_Id, freightBill);
        }

        public int? GetFileStorageAttribute(int OFF_Id, int FST_Id, string key)
        {
            return _pollerServiceDataSource.GetFileStorageAttribute(OFF_Id, FST_Id, key);
        }

        /// <summary>
        /// All four typed values are forwarded even when null; the poller service decides which one
        /// applies.
        /// </summary>
        public bool SetFileStorageAttribute(int OFF_Id, int FST_Id, string key, int? integerValue, DateTime? dateValue, string? stringValue, decimal? decimalValue) 
        {
            return _pollerServiceDataSource.SetFileStorageAttribute(OFF_Id, FST_Id, key, integerValue, dateValue, stringValue, decimalValue);
        }

        [MethodAccess(ACL_AccessLevel.Create)]
        public int SaveFileStorageFile(int OFF_Id, int FSF_Id, int FSF_FST_Id, int FSF_FFT_Id, string FSF_OriginalFileName, string FSF_StoragePath)
        {
            return _pollerServiceDataSource.SaveFileStorageFile(OFF_Id, FSF_Id, FSF_FST_Id, FSF_FFT_Id, FSF_OriginalFileName, FSF_StoragePath);
        }

        public int RegisterAssignmentListById(int OFF_Id, int FST_Id, int FSF_Id, string assignmentListId)
        {
            return _pollerServiceDataSource.RegisterAssignmentListById(OFF_Id, FST_Id, FSF_Id, assignmentListId);
        }

        /// <summary>
        /// The list is whatever GetFileStoragesForPolling on the poller service selects.
        /// </summary>
        public List<Model.FileStorage> GetFileStorages()
        {
            return _pollerServiceDataSource.GetFileStoragesForPolling();
        }

        /// <summary>
        /// Both POD methods delegate to the order pod creator provider instead of the poller
        /// service.
        /// </summary>
        public bool CreateAndSavePodForFileStorageFileType(int OFF_Id, int DEA_Id, int FFT_Id, int DEL_Id)
        {
            return _orderPodCreatorProvider.CreateAndSavePodForFileStorageFileType(OFF_Id, DEA_Id, FFT_Id, DEL_Id);
        }

        public bool CreateAndSavePodForDeliveryAttachment(int OFF_Id, int DEA_Id, int DEL_Id)
        {
            return _orderPodCreatorProvider.CreateAndSavePodForDeliveryAttachment(OFF_Id, DEA_Id, DEL_Id);
        }       
    }
}
