/*
 * Hands out a new TerminologyLoader on each Create call. Every loader it creates shares the one
 * IDynamicTerminology injected into this factory, so custom terminology values come from the same
 * server access.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common
{
    public class TerminologyLoaderFactory : ITerminologyLoaderFactory
    {
        private readonly Cyritia.Main.Server.Interfaces.IDynamicTerminology _serverDynamicTerminology;

        public TerminologyLoaderFactory(Cyritia.Main.Server.Interfaces.IDynamicTerminology serverDynamicTerminology)
        {
            _serverDynamicTerminology = serverDynamicTerminology;
        }

        public TerminologyLoader Create()
        {
            return new TerminologyLoader(_serverDynamicTerminology);
        }
    }
}
