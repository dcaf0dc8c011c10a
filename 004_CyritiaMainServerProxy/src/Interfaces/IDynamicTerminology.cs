/*
 * Declares reading user-defined terminology values for one office and one DTT_Id as a list of
 * TerminologyUserValue items.
 */
using Cyritia.Main.Model;

using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces
{
    public interface IDynamicTerminology
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        List<TerminologyUserValue> GetCustomValues(int OFF_Id, int DTT_Id);
    }
}
