/*
 * Creates, reads, saves, updates and deletes external data customer records of an office, and
 * lists those that belong to one transfer EDT_Id.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings.EdiSettings
{
    public interface IExternalDataCustomer
    {
        ExternalDataCustomer GetNew(int OFF_Id);
        bool Delete(int OFF_Id, int EDC_Id);
        ExternalDataCustomer GetSingle(int OFF_Id, int EDC_Id);
        void Save(ExternalDataCustomer mod);
        List<ExternalDataCustomer> GetAllForTransfer(int OFF_Id, int EDT_Id);
        void Update(ExternalDataCustomer mod);
    }
}
