/*
 * Wraps a cache item list together with a fixed predicate. Only the two GetAll overloads apply the
 * predicate; they copy the matching items into a new list that belongs to the caller. The
 * single-item, multiple-item, default and load-state calls pass straight through to the wrapped
 * list without filtering. LoadSelectableItems passes the predicate on by storing it in the
 * FilteredList before delegating.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.ImplementationV2
{
	// Immutable filter for cache items, contains predicate for filtering items in collections and for getting single item by id
	public class CacheFilter<T, M>
		where T : CacheItem<M>
		where M : CacheItemModelBase
	{
		private readonly ICacheItemList<T, M> _cache;
		private readonly Predicate<T> _filter;

		public CacheFilter(ICacheItemList<T, M> cache, Predicate<T> filter)
		{
			_cache = cache;
			_filter = filter;
		}

		public T? GetSingle(int OFF_Id, int id, bool loadIfNotExists = true)
		{
			return _cache.GetSingle(OFF_Id, id, loadIfNotExists);
		}

		public List<T> GetMultiple(int OFF_Id, List<int> ids, bool loadIfNotExists = true)
		{
			return _cache.GetMultiple(OFF_Id, ids, loadIfNotExists);
		}

		public void EnsureDataLoaded(int OFF_Id, List<int> ids, List<int> parentIds)
		{
			_cache.EnsureDataLoaded(OFF_Id, ids, parentIds);
		}

		public bool IsDataLoaded(int OFF_Id, int? id, int? parentId)
		{
			return _cache.IsDataLoaded(OFF_Id, id, parentId);
		}

		public T? GetSingleFromLoaded(int OFF_Id, Predicate<T> comparer)
		{
			return _cache.GetSingleFromLoaded(OFF_Id, comparer);
		}

		public List<T> GetAll(int OFF_Id, bool dontInvoke = false)
		{
			var all = _cache.GetAll(OFF_Id, dontInvoke);
			// Copying into a new List lets callers add or remove entries without affecting the
			// sequence the cache returned.
			return new List<T>(all.Where(a => _filter(a)));
		}

		public List<T> GetAll(int OFF_Id, int parentId)
		{
			var all = _cache.GetAll(OFF_Id, parentId);
			return new List<T>(all.Where(a => _filter(a)));
		}

		public T? GetDefault(int OFF_Id)
		{
			return _cache.GetDefault( OFF_Id);
		}

		public T? GetDefaultOrFirst(int OFF_Id)
		{
			return _cache.GetDefaultOrFirst(OFF_Id);
		}

		public void LoadSelectableItems(int OFF_Id, SelectableItem.Types types, FilteredList<T, M> filter)
		{
			// Must be assigned before the delegated call so that the load sees this predicate; it
			// replaces whatever predicate the FilteredList held before.
			filter.CacheFilterFilter = _filter;
			_cache.LoadSelectableItems(OFF_Id, types, filter);
		}
	}
}
