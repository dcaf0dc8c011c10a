/*
 * PollerServiceHelper picks this variant when FST_PollerClass is "CyraroOptoPollerGLA". Because it
 * only swaps a constant, it needs no constructor logic of its own.
 */
using Cyritia.Main.FileStorage.PollerService.Pollers.CyraroOptoPollerDatabase;
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.Utility;

namespace Cyritia.Main.FileStorage.PollerService.Pollers
{
    /// <summary>
    /// Same polling logic as CyraroOptoPoller, reading the GLA index table instead.
    /// </summary>
    public class CyraroOptoPollerGLA : CyraroOptoPoller
    {
        /// <summary>
        /// A constant works here because the base constructor calls this property before any field
        /// of this class is set.
        /// </summary>
        protected override string IndexTableName { get { return "tDocumentIndexdocGLA"; } }

        public CyraroOptoPollerGLA(ICyritiaLogger cyritiaLogger, IPollerAccess pollerAccess, IFileStorageAccess fileStorageAccess, ICyraroOptoPollerDatabaseProvider cyraroOptoFileProvider, Model.FileStorage model) : base(cyritiaLogger, pollerAccess, fileStorageAccess, cyraroOptoFileProvider, model)
        {
        }
    }
}
