/*
 * Hands each caller a fresh CSVParser that shares this factory's logger.
 */
namespace Cyritia.Main.Utility
{
    public class CSVParserFactory : ICSVParserFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;

        public CSVParserFactory(ICyritiaLogger cyritiaLogger)
        {
            _cyritiaLogger = cyritiaLogger;
        }
        public CSVParser Create() 
        {
            return new CSVParser(_cyritiaLogger);    
        }
    }
}
