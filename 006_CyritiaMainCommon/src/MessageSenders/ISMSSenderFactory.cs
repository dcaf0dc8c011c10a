/*
 * Factory that creates an SMSSender for an OFF_Id.
 */
namespace Cyritia.Main.Common.MessageSenders
{
    public interface ISMSSenderFactory
    {
        SMSSender Create(int OFF_Id);
    }
}
