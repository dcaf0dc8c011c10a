/*
 * Declares GetData: a Procedure string, an OFF_Id and a SimpleSqlParameters list go in, and a
 * DataSet comes out.
 */
using Cyritia.Main.Model;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Statistics
{
    public interface IStatisticsInputControl : ISoaService
    {
        DataSet GetData(string Procedure, int OFF_Id, List<SimpleSqlParameters> simpleParameters);
    }
}
