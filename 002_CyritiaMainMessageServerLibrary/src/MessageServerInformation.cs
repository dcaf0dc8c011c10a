/*
 * Holds one message-server log entry: its text, time, optional duration and size, and an error
 * message.
 */
namespace Cyritia.Main.Message.Server.Library;
public record MessageServerInformation
{
    public string Text { get; set; }
    public DateTime Time { get; set; }
    public int? Duration { get; set; } 
    public string ErrorMessage { get; set; }
    public int? Size { get; set; }
}
