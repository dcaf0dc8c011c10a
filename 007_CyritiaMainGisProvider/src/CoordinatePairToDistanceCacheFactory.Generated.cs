/*
 * Creates CoordinatePairToDistanceCache instances that share the single ICache given to the
 * constructor; each Create returns a new instance bound to the given OFF_Id and GIP_Id, and none
 * are reused.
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
	public class CoordinatePairToDistanceCacheFactory : ICoordinatePairToDistanceCacheFactory
	{
		private readonly Cyritia.Main.Server.Interfaces.Gis.ICache _cache;
		public CoordinatePairToDistanceCacheFactory(Cyritia.Main.Server.Interfaces.Gis.ICache cache)
		{
			this._cache = cache;
		}
		public CoordinatePairToDistanceCache Create(int OFF_Id, Model.Tables.GIP_GISProvider GIP_Id)
		{
			return new CoordinatePairToDistanceCache(_cache, OFF_Id, GIP_Id);
		}
	}
}
