/*
 * Declares list, single fetch, save and delete operations for delivery attachments keyed by
 * DEA_Id; the list is filtered by a Mode string and a DateTime range.
 */
using System;

namespace Cyritia.Main.Server.Interfaces.Orders
{
    public interface IAttachments
    {
        System.Data.DataSet GetAll(int OFF_Id, string Mode, DateTime DateFrom, DateTime DateTo);
        Cyritia.Main.Model.Order.DeliveryAttachment GetSingle(int OFF_Id, Int32 DEA_Id);
        int Save(int OFF_Id, Int32 DEA_Id, Int32 DEL_Id, string FreightBill, string PackageId);
        bool DeleteAttachment(int OFF_Id, Int32 DEA_Id);
    }
}
