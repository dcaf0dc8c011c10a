/*
 * Declares reads of the forms and their controls for one form enum value, and of the controls for
 * one FOS_Id, both returned as DataSets.
 */
using System.Data;

using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Server.Interfaces
{
    public interface IFormFlow
    {
        DataSet GetFormsControls(int OFF_Id, FOR_Form FOR_Id);
        DataSet GetControls(int OFF_Id, int FOS_Id);
    }
} // END NAMESPACE CYRITIA.MAIN.Server.Interfaces
