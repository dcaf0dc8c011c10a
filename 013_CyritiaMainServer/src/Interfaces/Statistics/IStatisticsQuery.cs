/*
 * Declares ExecuteQuery, which takes OFF_Id before Procedure, the reverse of
 * IStatisticsInputControl.GetData's order.
 */
using Cyritia.Main.Model;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Statistics
{
    public interface IStatisticsQuery : ISoaService
    {
        DataSet ExecuteQuery(int OFF_Id, string Procedure, List<SimpleSqlParameters> simpleParameters);
    }
}
