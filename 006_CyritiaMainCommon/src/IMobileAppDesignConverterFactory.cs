/*
 * Creates MobileAppDesignConverter instances through a parameterless Create method.
 */
namespace Cyritia.Main.Common
{
  public interface IMobileAppDesignConverterFactory
  {
    MobileAppDesignConverter Create();
  }
}
