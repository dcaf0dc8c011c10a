/*
 * Has the same seven properties and types as PaymentCreatePaymentOccasionParameter: OFF_Id, three
 * POC_ ids, a LocalDate, a number string and a total.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class PaymentGetOrCreatePaymentOccasionParameter
  {
    public int OFF_Id { get; set; }
    public int POC_REG_Id { get; set; }
    public int POC_BAA_Id { get; set; }
    public int POC_PAI_Id { get; set; }
    public LocalDate POC_Date { get; set; }
    public string POC_Number { get; set; }
    public decimal POC_Total { get; set; }
  }
}
