/*
 * Declares creation of a Report, either empty or from a cache model.
 */
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public interface IReportFactory
{
    public Report Create();

    public Report Create(Model.Cache.Report model);
}
