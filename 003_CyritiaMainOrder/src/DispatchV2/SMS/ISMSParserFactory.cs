/*
 * Declares a parameterless factory that produces SMSParser instances.
 */
namespace Cyritia.Main.Order.DispatchV2.SMS
{
    public interface ISMSParserFactory
    {
        SMSParser Create();
    }
}
