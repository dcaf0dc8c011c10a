/*
 * Creates a new FtpSender on each call, each with the injected logger; callers then fill the
 * sender's public fields.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.MessageSenders
{
    public class FtpSenderFactory : IFtpSenderFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;
        public FtpSenderFactory(ICyritiaLogger cyritiaLogger)
        {
            _cyritiaLogger = cyritiaLogger;
        }

        public FtpSender Create()
        {
            return new FtpSender(_cyritiaLogger);
        }
    }
}
