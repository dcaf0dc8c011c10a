/*
 * Creates TerminologyLoader instances through a parameterless Create method.
 */
namespace Cyritia.Main.Common
{
  public interface ITerminologyLoaderFactory
  {
    TerminologyLoader Create();
  }
}
