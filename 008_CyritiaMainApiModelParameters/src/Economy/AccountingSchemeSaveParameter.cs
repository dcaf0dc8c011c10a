/*
 * Wraps one AccountingScheme object in model, which stays null until assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class AccountingSchemeSaveParameter
  {
    public AccountingScheme model { get; set; }
  }
}
