/*
 * Creates an OrderTabItemSettingSeparator from the OrderTabItemSetting passed in.
 */
namespace Cyritia.Main.Common.CacheItems.Data
{
  public interface IOrderTabItemSettingSeparatorFactory 
  {
    Cyritia.Main.Common.CacheItems.Data.OrderTabItemSettingSeparator Create(Cyritia.Main.Common.CacheItems.DataItems.OrderTabItemSetting orderTabItemSetting);
  }
}
