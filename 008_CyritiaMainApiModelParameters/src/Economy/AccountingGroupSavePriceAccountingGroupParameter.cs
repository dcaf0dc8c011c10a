/*
 * Wraps one PriceAccountingGroup object in the property pag, which stays null until set.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class AccountingGroupSavePriceAccountingGroupParameter
  {
    public PriceAccountingGroup pag { get; set; }
  }
}
