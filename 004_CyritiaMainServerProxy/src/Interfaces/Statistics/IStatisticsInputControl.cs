/*
 * Declares the transaction trio and one call that takes a procedure name string, an OFF_Id and a
 * list of SimpleSqlParameters, and returns a DataSet.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Statistics
{
    public interface IStatisticsInputControl
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        DataSet GetData(string Procedure, int OFF_Id, List<SimpleSqlParameters> simpleParameters);
    }
}
