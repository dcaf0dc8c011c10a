/*
 * Declares one read that returns a shipment's additional services as a DataSet.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching
{
    public interface IShipment
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet GetAddServices(int OFF_Id, int SHI_Id);
    }
}
