/*
 * Creates a HeerosApiSender on each call from the injected logger and the caller's start text,
 * which sets that sender's sending options.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.MessageSenders
{
    public class HeerosApiSenderFactory : IHeerosApiSenderFactory
    {
        private ICyritiaLogger li;

        public HeerosApiSenderFactory(ICyritiaLogger _cyritiaLogger)
        {
            li = _cyritiaLogger;
        }

        public HeerosApiSender Create(string startText)
        {
            return new HeerosApiSender(li, startText);
        }
    }
}
