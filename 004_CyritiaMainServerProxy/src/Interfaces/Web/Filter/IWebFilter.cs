/*
 * Loads and saves a WebFilterSetting per office, next to the same begin/commit/rollback methods
 * that each web interface here declares.
 */
using System.Data;
using Cyritia.Main.Model.Web.Filter;

namespace Cyritia.Main.ServerProxy.Interfaces.Web.Filter
{
    public interface IWebFilter
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet GetFilter(int OFF_Id, WebFilterSetting filterSetting);

        int Save(int OFF_Id, WebFilterSetting filterSetting);
    }
}
