/*
 * Factory contract that builds a FilePoller from a FileStorage model and its two access objects.
 */
using Cyritia.Main.Model;
using Cyritia.Main.FileStorage.Retriever.Core;

namespace Cyritia.Main.FileStorage.PollerService.Pollers;

public interface IFilePollerFactory
{
		/// <summary>
		/// The model type is fully qualified because a bare FileStorage here would resolve to the
		/// enclosing Cyritia.Main.FileStorage namespace.
		/// </summary>
		FilePoller Create(Cyritia.Main.Model.FileStorage model, IPollerAccess pollerAccess, IFileStorageAccess fileStorageAccess);
}
