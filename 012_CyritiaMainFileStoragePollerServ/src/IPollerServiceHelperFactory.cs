/*
 * Declares a single-method factory contract for getting PollerServiceHelper objects.
 */
using Microsoft.Extensions.Logging;

using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Security.Cryptography;

using Cyritia.Main.AdjustedTime;
using Cyritia.Main.FileStorage.PollerService.Pollers;
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.Model;

namespace Cyritia.Main.FileStorage.PollerService;

public interface IPollerServiceHelperFactory
{
		/// <summary>
		/// Takes no arguments and returns the concrete helper class, not an interface.
		/// </summary>
		PollerServiceHelper Create();
}
