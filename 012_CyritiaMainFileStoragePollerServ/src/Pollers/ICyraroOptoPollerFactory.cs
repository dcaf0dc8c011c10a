using Cyritia.Main.Model;
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.FileStorage.PollerService.Pollers.CyraroOptoPollerDatabase;

namespace Cyritia.Main.FileStorage.PollerService.Pollers;

public interface ICyraroOptoPollerFactory
{
		/// <summary>
		/// Builds a CyraroOptoPoller for one file storage, with its access objects and the database
		/// provider it reads documents through.
		/// </summary>
		CyraroOptoPoller Create(Cyritia.Main.Model.FileStorage model, IPollerAccess pollerAccess, IFileStorageAccess fileStorageAccess, ICyraroOptoPollerDatabaseProvider cyraroOptoFileProvider);
}
