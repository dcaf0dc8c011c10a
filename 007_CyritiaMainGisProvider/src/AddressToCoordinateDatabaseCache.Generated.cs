/*
 * Backs Cache<Address, Coordinate> with database storage through a shared ICache, scoped to one
 * OFF_Id and GIP_Id pair. Cache.Find calls Get only on an in-memory miss and keeps a non-null
 * result in memory. Cache.Add calls Put and copies the returned GLO_Id onto the Coordinate.
 * Cache.ClearLocallyAndDatabase calls Clear after emptying memory.
 */
using System.Collections.Concurrent;
using System.Data;
using System.Data.Common;
using Cyritia.Main.Utility;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.GisProvider.Interfaces;
using Cyritia.Main.GisProvider.Data;
namespace Cyritia.Main.GisProvider
{
	[Cyritia.Main.Model.ClassAccess(Cyritia.Main.Model.Tables.AOB_AccessObject.AddressToCoordinateDatabaseCache)]
	public class AddressToCoordinateDatabaseCache : IDatabaseCache<Address, Coordinate>
	{
		protected readonly Cyritia.Main.Server.Interfaces.Gis.ICache _cache;
		public int OFF_Id { get; set; }
		public Model.Tables.GIP_GISProvider GIP_Id { get; set; }
		public AddressToCoordinateDatabaseCache(Cyritia.Main.Server.Interfaces.Gis.ICache cache, int OFF_Id, Model.Tables.GIP_GISProvider GIP_Id)
		{
			this._cache = cache;
			this.OFF_Id = OFF_Id;
			this.GIP_Id = GIP_Id;
		}
		public Coordinate Get(Address key)
		{
			// A zero GIP_Id turns every operation into a no-op: Get misses, Put returns 0 and
			// Clear does nothing.
			if (GIP_Id == 0) return null;

			DataSet dataSet = _cache.GetCoordinateForAddress(OFF_Id, (int)GIP_Id, key.Street, key.StreetNo, key.ZipCode, key.City, key.State, key.Country);
			if (!Util.DataSetEmpty(dataSet))
				return (Coordinate)dataSet.Tables[0].Rows[0];

			return null;
		}
		/// <summary>
		/// 	Success: GLO_Id of the saved row
		/// 	Error: 0
		/// </summary>
		[Cyritia.Main.Model.MethodAccess(Model.Tables.ACL_AccessLevel.Operator)]
		public int Put(Address key, Coordinate value)
		{
			// A coordinate without Accuracy is never saved; past this check Latitude and Longitude
			// must hold values, since .Value throws on an empty nullable.
			if (!value.Accuracy.HasValue) return 0;
			if (GIP_Id == 0) return 0;
			DataSet dataSet = _cache.SaveCoordinateForAddress(OFF_Id, (int)GIP_Id, (int)value.Accuracy.Value, key.Street, key.StreetNo, key.ZipCode, key.City, key.State, key.Country, value.Latitude.Value, value.Longitude.Value);
			if (Util.DataSetEmpty(dataSet)) return 0;
			return Util.CheckForNullInteger(dataSet.Tables[0].Rows[0]["GLO_Id"]);
		}
		
		public void Clear()
		{
			if (GIP_Id == 0) return;
			this._cache.ClearCoordinatesForAddresses(OFF_Id, (int)GIP_Id);
		}
	}
}
