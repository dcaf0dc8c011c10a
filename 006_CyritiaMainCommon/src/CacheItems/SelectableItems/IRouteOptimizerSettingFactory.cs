/*
 * Declares a single parameterless way to create a RouteOptimizerSetting.
 */
namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public interface IRouteOptimizerSettingFactory
{
    public RouteOptimizerSetting Create();
}
