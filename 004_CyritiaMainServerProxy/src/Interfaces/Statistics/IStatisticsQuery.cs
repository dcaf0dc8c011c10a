/*
 * Declares the transaction trio and a single procedure-running call that returns a DataSet.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Statistics
{
    public interface IStatisticsQuery
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        /// <summary>
        /// ExecuteQuery takes the same inputs as IStatisticsInputControl.GetData, but with OFF_Id
        /// before the procedure name, so arguments must be reordered when switching between them.
        /// </summary>
        DataSet ExecuteQuery(int OFF_Id, string Procedure, List<SimpleSqlParameters> simpleParameters);
    }
}
