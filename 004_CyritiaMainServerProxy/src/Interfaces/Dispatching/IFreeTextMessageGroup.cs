/*
 * Declares reading, saving and deleting a FreeTextMessageGroup by office and group id. Save and
 * Delete return nothing.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching
{
    public interface IFreeTextMessageGroup
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        FreeTextMessageGroup GetSingle(int OFF_Id, int FMG_Id);
        void Save(FreeTextMessageGroup mod);
        void Delete(int OFF_Id, int FMG_Id);
    }
}
