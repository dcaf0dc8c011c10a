/*
 * Factory whose parameterless Create returns an FtpSender.
 */
namespace Cyritia.Main.Common.MessageSenders
{
    public interface IFtpSenderFactory
    {
        FtpSender Create();
    }
}
