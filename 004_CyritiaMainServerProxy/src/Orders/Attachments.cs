/*
 * Sends order-attachment requests through the injected caller. Each method copies its arguments
 * onto a new parameter object of its own type and hands it, with a fixed route string, to
 * RestCall. It returns that call's result unchanged, keeps no state besides the caller and checks
 * no argument.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Orders;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.ServerProxy;
using System;

namespace Cyritia.Main.ServerProxy.Orders
{
    public class Attachments : IAttachments
    {
        private readonly ICallerBase _callerBase;
        /// <summary>
        /// The caller is stored without a null check, so a null one only shows up as a
        /// NullReferenceException on the first method call.
        /// </summary>
        public Attachments(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public System.Data.DataSet GetAll(int OFF_Id, string Mode, DateTime DateFrom, DateTime DateTo)
        {
            // Route strings are literals, so renaming a method does not change the route it uses.
            return _callerBase.RestCall<System.Data.DataSet>("/OrdersAttachments/GetAll/", new AttachmentsGetAllParameter() { OFF_Id = OFF_Id, Mode = Mode, DateFrom = DateFrom, DateTo = DateTo });
            
        }

        public DeliveryAttachment GetSingle(int OFF_Id, int DEA_Id)
        {
            return _callerBase.RestCall<DeliveryAttachment>("/OrdersAttachments/GetSingle/", new AttachmentsGetSingleParameter() { OFF_Id = OFF_Id, DEA_Id = DEA_Id });
            
        }

        public int Save(int OFF_Id, int DEA_Id, int DEL_Id, string FreightBill, string PackageId)
        {
            return _callerBase.RestCall<int>("/OrdersAttachments/Save/", new AttachmentsSaveParameter() { OFF_Id = OFF_Id, DEA_Id = DEA_Id, DEL_Id = DEL_Id, FreightBill = FreightBill, PackageId = PackageId });
            
        }

        public Boolean DeleteAttachment(int OFF_Id, int DEA_Id)
        {
            return _callerBase.RestCall<Boolean>("/OrdersAttachments/DeleteAttachment/", new AttachmentsDeleteAttachmentParameter() { OFF_Id = OFF_Id, DEA_Id = DEA_Id });
            
        }

    }
}
