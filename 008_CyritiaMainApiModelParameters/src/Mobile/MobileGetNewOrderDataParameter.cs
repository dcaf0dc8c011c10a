/*
 * Carries OFF_Id and four CUS customer code strings, plain, Sender, Receiver and Default; any
 * unset one reads null.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileGetNewOrderDataParameter
  {
    public int OFF_Id { get; set; }
    public string CUS_CustomerCode { get; set; }
    public string CUS_CustomerCodeSender { get; set; }
    public string CUS_CustomerCodeReceiver { get; set; }
    public string CUS_CustomerCodeDefault { get; set; }
  }
}
