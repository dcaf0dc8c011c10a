/*
 * Creates TiffImageSplitter instances that share one injected logger, with a new splitter on each
 * call.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Report
{
    public class TiffImageSplitterFactory : ITiffImageSplitterFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;

        public TiffImageSplitterFactory(ICyritiaLogger cyritiaLogger)
        {
            _cyritiaLogger = cyritiaLogger;
        }

        public TiffImageSplitter Create()
        {
            return new TiffImageSplitter(_cyritiaLogger);
        }
    }
}
