/*
 * Filter for mail searches: a date span, sender, receiver, text and an errors-only flag, all
 * unchecked.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Settings;

public class MailSearchSearchParameter
{
    public int OFF_Id { get; set; }
    /// <summary>
    /// Non-nullable, so an unset from or to holds DateTime.MinValue.
    /// </summary>
    public DateTime from { get; set; }
    public DateTime to { get; set; }
    public string MPL_Sender { get; set; }
    public string MPL_Receiver { get; set; }
    public string contains { get; set; }
    public bool errorsOnly { get; set; }
}
