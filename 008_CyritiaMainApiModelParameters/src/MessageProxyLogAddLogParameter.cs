/*
 * Holds one message log entry for an office: sender, receiver, subject, body, an attachment flag,
 * and the result with any error text.
 */
namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for adding a log entry.
/// </summary>
public class MessageProxyLogAddLogParameter
{
  public int OFF_Id { get; set; }
  public string MPL_Sender { get; set; }
  public string MPL_Receiver { get; set; }
  public string MPL_Subject { get; set; }
  public string MPL_Body { get; set; }
  public bool MPL_HasAttachments { get; set; }
  public bool MPL_ResultOk { get; set; }
  public string MPL_ErrorMessage { get; set; }
}
