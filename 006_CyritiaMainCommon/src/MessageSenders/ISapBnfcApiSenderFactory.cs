/*
 * Factory whose parameterless Create returns a SapBnfcApiSender.
 */
using Cyritia.Main.Common.MessageSenders;

namespace Cyritia.Main.Common.MessageSenders
{
    public interface ISapBnfcApiSenderFactory
    {
        SapBnfcApiSender Create();
    }
}
