namespace Cyritia.Main.Common.MessageSenders;

/// <summary>
/// Data class containing the setting values for the message proxy.
/// </summary>
internal class MessageProxySettings : IMessageProxySettings
{
    /// <summary>
    /// Holds the message proxy setting value as a plain string.
    /// </summary>
    public string MessageProxy { get; set; }
}
