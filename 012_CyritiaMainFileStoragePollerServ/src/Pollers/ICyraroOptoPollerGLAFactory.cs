using Cyritia.Main.Model;
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.FileStorage.PollerService.Pollers.CyraroOptoPollerDatabase;

namespace Cyritia.Main.FileStorage.PollerService.Pollers;

public interface ICyraroOptoPollerGLAFactory
{
		/// <summary>
		/// Same arguments as the CyraroOptoPoller factory, but builds the GLA poller variant for
		/// one file storage.
		/// </summary>
		CyraroOptoPollerGLA Create(Cyritia.Main.Model.FileStorage model, IPollerAccess pollerAccess, IFileStorageAccess fileStorageAccess, ICyraroOptoPollerDatabaseProvider cyraroOptoFileProvider);
}
