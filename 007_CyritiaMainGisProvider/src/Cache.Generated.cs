using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data.Common;
using Cyritia.Main.Utility;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.GisProvider.Interfaces;
namespace Cyritia.Main.GisProvider
{
	/// <summary>
	/// Represents a thread safe cache
	/// </summary>
	[Serializable]
	public class Cache<TKey, TValue>
	{
		private readonly ConcurrentDictionary<TKey, TValue> _cache;

		[NonSerialized] 
		private IDatabaseCache<TKey, TValue> _databaseCache;

		public IDatabaseCache<TKey, TValue> DatabaseCache
		{
			get { return _databaseCache; }
			set { _databaseCache = value; }
		}

		public ConcurrentDictionary<TKey, TValue> InternalDictionary
		{
			get { return _cache; }
		}

		public Cache(IEqualityComparer<TKey> equalityComparer)
			: this((IDatabaseCache<TKey, TValue>)null, equalityComparer)
		{
		}

		public Cache(IDatabaseCache<TKey, TValue> databaseCache, IEqualityComparer<TKey> equalityComparer)
		{
			this._cache = new ConcurrentDictionary<TKey, TValue>(equalityComparer);
			this._databaseCache = databaseCache;
		}

		/// <summary>
		/// Memory first, then the database; a database hit is copied into memory so later lookups
		/// skip the database. Null keys always miss.
		/// </summary>
		private bool Find(TKey t)
		{
			if (t == null)
			{
				return false;
			}

			bool ret = _cache.ContainsKey(t);

			// A database Get returning null counts as a miss, so null values are never cached from
			// there.
			if (!ret && _databaseCache != null)
			{
				var value = _databaseCache.Get(t);
				if (value != null)
				{
					ret = true;
					_cache[t] = value;
				}
			}

			return ret;
		}
		
		public bool Contains(TKey t)
		{
			return Find(t);
		}

		public TValue Get(TKey t)
		{
			// The result of Find is ignored because a miss leaves the dictionary without the key
			// and TryGetValue then yields default.
			Find(t);
			TValue value;
			this._cache.TryGetValue(t, out value);
			return value;
		}

		public bool TryGetValue(TKey t, out TValue value)
		{
			if (Find(t))
			{
				return this._cache.TryGetValue(t, out value);
			}

			value = default(TValue);
			return false;
		}

		/// <summary>
		/// Bypasses the database, so the entry is lost when the process restarts and is not removed
		/// by the database Clear.
		/// </summary>
		public bool AddToMemoryCacheOnly(TKey t, TValue v)
		{
			this._cache[t] = v;
			return true;
		}

		/// <summary>
		/// Speichert den Wert im DatabaseCache (falls vorhanden) und im Speicher-Cache.
		/// </summary>
		public bool Add(TKey t, TValue v)
		{
			// Abort if one of the params is NULL
			if (t == null || v == null) return false;

			// Check if the databaseCache is initialized: if yes, then we wanna add an item to the database
			if (_databaseCache != null)
			{
				int GLO_Id = _databaseCache.Put(t, v); // Add it to the database
				// The database row id is written back into the coordinate before it is cached, so
				// the cached object carries it; a failed save writes zero.
				if (v is Coordinate) ((Coordinate)((object)v)).GLO_Id = GLO_Id;
			}

			// Add item to the memory cache dictionary
			this._cache[t] = v;
			return true;
		}

		/// <summary>
		/// Clears the entire cache
		/// </summary>
		public void ClearLocallyAndDatabase()
		{
			this._cache.Clear();

			if (_databaseCache != null)
			{
				this._databaseCache.Clear();
			}
		}

		/// <summary>
		/// Clears the local memory cache dictionary only
		/// </summary>
		/// <param name="condition">Condition to remove parts</param>
		public void ClearLocally(Predicate<TValue> condition)
		{
			// Enumerating ConcurrentDictionary keys while removing is allowed; entries added
			// meanwhile may or may not be visited.
			foreach (var key in this._cache.Keys)
			{
				TValue value;
				this._cache.TryGetValue(key, out value);
				try
				{
					// A condition that throws leaves that entry in place and the loop continues
					// with the next key.
					if (condition(value))
					{
						TValue val;
						this._cache.TryRemove(key, out val);
					}

				}
				catch
				{
					// ignored
				}
			}
		}
	}
}
