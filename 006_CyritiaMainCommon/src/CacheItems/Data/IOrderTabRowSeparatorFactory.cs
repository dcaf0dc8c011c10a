/*
 * Creates an OrderTabRowSeparator from the OrderTabRow passed in.
 */
using Cyritia.Main.Common.CacheItems.DataItems;

namespace Cyritia.Main.Common.CacheItems.Data
{
  public interface IOrderTabRowSeparatorFactory
  {
    OrderTabRowSeparator Create(OrderTabRow orderTabRow);
  }
}
