/*
 * Creates FormFlowInfo instances through a parameterless Create method.
 */
using Cyritia.Main.Common.CacheItems.DataItems;

namespace Cyritia.Main.Common.CacheItems.Data
{
  public interface IFormFlowInfoFactory
  {
    FormFlowInfo Create();
  }
}
