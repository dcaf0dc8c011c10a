/*
 * Creates AddressToCoordinateDatabaseCache instances that all share the one ICache passed to the
 * constructor; each Create call returns a new instance bound to the given OFF_Id and GIP_Id, with
 * no reuse between calls.
 */
using System.Collections.Concurrent;
using System.Data.Common;
using Cyritia.Main.Utility;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.GisProvider.Interfaces;
using Cyritia.Main.GisProvider.Data;
namespace Cyritia.Main.GisProvider
{
	public class AddressToCoordinateDatabaseCacheFactory : IAddressToCoordinateDatabaseCacheFactory
	{
		private readonly Cyritia.Main.Server.Interfaces.Gis.ICache _cache;
		public AddressToCoordinateDatabaseCacheFactory(Cyritia.Main.Server.Interfaces.Gis.ICache cache)
		{
			this._cache = cache;
		}
		public AddressToCoordinateDatabaseCache Create(int OFF_Id, Model.Tables.GIP_GISProvider GIP_Id)
		{
			return new AddressToCoordinateDatabaseCache(_cache, OFF_Id, GIP_Id);
		}
	}
}
