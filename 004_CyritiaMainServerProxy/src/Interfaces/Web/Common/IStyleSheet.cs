/*
 * Declares the transaction trio and two style-sheet lookups: one returns a DataSet for a given
 * WSS_Id, the other returns an int for an OFF_Id alone.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Web.Common
{
    public interface IStyleSheet
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        DataSet GetStyleSheetByWSS(int OFF_Id, int WSS_Id);
        int GetStyleSheet(int OFF_Id);
    }
}
