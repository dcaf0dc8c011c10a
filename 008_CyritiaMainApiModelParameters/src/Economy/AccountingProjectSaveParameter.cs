/*
 * Wraps one AccountingProject object in the property mod, null until assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class AccountingProjectSaveParameter
  {
    public AccountingProject mod { get; set; }
  }
}
