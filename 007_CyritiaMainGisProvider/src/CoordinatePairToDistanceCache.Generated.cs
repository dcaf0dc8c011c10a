/*
 * Backs Cache<CoordinatePair, CoordinatePair> with database storage of route distances through a
 * shared ICache, scoped to one OFF_Id and GIP_Id pair. Cache calls Get on a memory miss, Put on
 * add and Clear on a full clear. Put takes every stored field from the key, including the toll
 * distance and the gzip-compressed polyline. Get passes the distance ParamHashCode along with the
 * endpoints.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Data.Common;
using System.IO;
using System.IO.Compression;
using Cyritia.Main.Utility;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.GisProvider.Interfaces;
using Cyritia.Main.GisProvider.Data;
namespace Cyritia.Main.GisProvider
{
	[Cyritia.Main.Model.ClassAccess(Cyritia.Main.Model.Tables.AOB_AccessObject.AddressToCoordinateDatabaseCache)]
	public class CoordinatePairToDistanceCache : IDatabaseCache<CoordinatePair, CoordinatePair>
	{
		protected readonly Cyritia.Main.Server.Interfaces.Gis.ICache _cache;
		public int OFF_Id { get; set; }
		public Model.Tables.GIP_GISProvider GIP_Id { get; set; }
		public CoordinatePairToDistanceCache(Cyritia.Main.Server.Interfaces.Gis.ICache cache, int OFF_Id, Model.Tables.GIP_GISProvider GIP_Id)
		{
			this._cache = cache;
			this.OFF_Id = OFF_Id;
			this.GIP_Id = GIP_Id;
		}
		public CoordinatePair Get(CoordinatePair key)
		{
			if (GIP_Id == 0) return null;

			DataSet dataSet = _cache.GetDistanceForCoordinatePair(OFF_Id, key.Id, (int)GIP_Id, key.LatitudeFrom.Value, key.LongitudeFrom.Value, key.LatitudeTo.Value, key.LongitudeTo.Value, key.Distance.ParamHashCode);
			if (!Util.DataSetEmpty(dataSet))
				return (CoordinatePair)dataSet.Tables[0].Rows[0];

			return null;
		}

		[Cyritia.Main.Model.MethodAccess(Cyritia.Main.Model.Tables.ACL_AccessLevel.Operator)]
		public int Put(CoordinatePair key, CoordinatePair value)
		{
			if (GIP_Id == 0) return 0;
			// Only pairs with a computed total distance are saved; the four endpoint coordinates
			// must also hold values.
			if (!key.Distance.Total.HasValue) return 0;
			
			Toll tolls = null;
			// If Distance or TollDistances is null or has no Germany entry, tolls stays null and a
			// toll distance of zero is saved.
			key.Distance?.TollDistances?.TryGetValue("Germany", out tolls);
			
			byte[] encodedPolyline = GzipCompressString(key.Distance.EncodedPolyline);
			
			_cache.SaveDistanceForCoordinatePair(OFF_Id, key.Id, (int)GIP_Id, key.LatitudeFrom.Value, key.LongitudeFrom.Value, key.LatitudeTo.Value, key.LongitudeTo.Value, key.Distance.Total.Value, (tolls?.Distance ?? decimal.Zero), key.Time, encodedPolyline, key.Distance.ParamHashCode);
			// Returns 0 on every path, so callers get no row id back.
			return 0;
		}
		
		public static byte[] GzipCompressString(string input)
		{
			try
			{
				if (string.IsNullOrWhiteSpace(input)) return null;
				byte[] jsonBytes = System.Text.Encoding.UTF8.GetBytes(input);
				using (var output = new MemoryStream())
				{
					// The GZipStream is disposed before ToArray so its buffered data and trailer
					// reach the MemoryStream; blank input or any exception yields null instead.
					using (var gzStream = new GZipStream(output, CompressionLevel.Optimal)) gzStream.Write(jsonBytes, 0, jsonBytes.Length);
					return output.ToArray();
				}

			}
			catch (Exception)
			{
				return null;
			}
		}

		public void Clear()
		{
			if (GIP_Id == 0) return;
			this._cache.ClearDistancesForCoordinatePairs(OFF_Id, (int)GIP_Id);
		}
	}
}
