/*
 * Keeps an ordered list of Base items under a parent. Add sets each added item's Parent to the
 * list's current parent, but the indexer setter does not, and changing Parent later leaves items
 * already in the list untouched.
 */
using System.Collections;

namespace Cyritia.Main.Report.Parsers
{
	public class ItemList(Base parent) : IEnumerable
	{
		private Base mParent = parent;
		public Base Parent
		{
			get => mParent;
			set => mParent = value;
		}
		private readonly List<Base> mItems = [];

		public void Add(Base itm)
		{
			mItems.Add(itm);
			itm.Parent = mParent;
		}

		public Base this[int index] {
			get => mItems[index];
			set => mItems[index] = value;
		}

		public int Count()
		{
			return mItems.Count;
		}

		public void Clear()
		{
			mItems.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return mItems.GetEnumerator();
		}
	}
}
