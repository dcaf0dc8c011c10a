/*
 * Creates AbsoluteFilePathReader instances, giving each one the logger captured when the factory
 * was built together with the settings string passed to Create.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.FileStorage.Retriever.Core.DataStorageProviders
{
    public class AbsoluteFilePathReaderFactory : IAbsoluteFilePathReaderFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;

        public AbsoluteFilePathReaderFactory(ICyritiaLogger cyritiaLogger) 
        {
            _cyritiaLogger = cyritiaLogger;
        }

        public AbsoluteFilePathReader Create(string settings)
        {
            return new AbsoluteFilePathReader(_cyritiaLogger, settings);
        }
    }
}
