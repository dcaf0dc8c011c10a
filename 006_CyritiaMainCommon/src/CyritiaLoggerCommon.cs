/*
 * Holds one process-wide ICyritiaLogger in a static field that any code can read or replace
 * through Default.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common
{
    public static class CyritiaLoggerCommon
    {
        static ICyritiaLogger _logger;

        public static ICyritiaLogger Default
        {
            get
            {
                return _logger;
            }
            set
            {
                _logger = value;
            }
        }
    }
}
