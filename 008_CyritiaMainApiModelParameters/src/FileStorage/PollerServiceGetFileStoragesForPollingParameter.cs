/*
 * Declares an empty class with no members, so it carries no values.
 */
namespace Cyritia.Main.Api.Model.Parameters.FileStorage
{
  public class PollerServiceGetFileStoragesForPollingParameter
  {
  }
}
