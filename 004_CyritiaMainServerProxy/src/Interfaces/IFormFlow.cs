/*
 * Declares two reads: a form's controls, chosen by a FOR_Form enum value, and the controls for one
 * FOS_Id. Both return a DataSet.
 */
using Cyritia.Main.Model.Tables;

using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces
{
    public interface IFormFlow
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        DataSet GetFormsControls(int OFF_Id, FOR_Form FOR_Id);
        DataSet GetControls(int OFF_Id, int FOS_Id);
    }
}
