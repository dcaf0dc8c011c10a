/*
 * Declares list, single, save and delete access to delivery attachments. GetAll takes a Mode
 * string and a DateTime range. Save takes a DEL_Id, FreightBill and PackageId and returns an int.
 */
using System.Data;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders
{
    public interface IAttachments
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        DataSet GetAll(int OFF_Id, string Mode, System.DateTime DateFrom, System.DateTime DateTo);
        DeliveryAttachment GetSingle(int OFF_Id, int DEA_Id);
        int Save(int OFF_Id, int DEA_Id, int DEL_Id, string FreightBill, string PackageId);
        bool DeleteAttachment(int OFF_Id, int DEA_Id);
    }
}
