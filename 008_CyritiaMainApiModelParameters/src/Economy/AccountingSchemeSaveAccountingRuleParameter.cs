/*
 * Wraps an AccountingRule in model, null until set, plus a nullable flag that defaults to false.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class AccountingSchemeSaveAccountingRuleParameter
  {
    public AccountingRule model { get; set; }
    public bool nullable { get; set; }
  }
}
