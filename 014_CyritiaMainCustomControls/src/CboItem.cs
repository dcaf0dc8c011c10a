/*
 * Combo and list entries that add a second id (OFF_Id) and a default flag to ImprovedComboBoxItem,
 * plus static helpers that fill controls with such entries and choose a selection. The loops look
 * up by text, ItemId or the OFF_Id/ItemId pair and select the first match. The ImprovedComboBox
 * overloads hand the search to SearchAndSelect with one of the nested comparers. When nothing
 * matches, they fall back to SelectDefault, which picks the default item, else the first item
 * (ComboBox) or the first active item (ImprovedComboBox). Entry arrays are built from cache or
 * DataItem lists and loaded with an optional header placed ahead of them.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace Cyritia.Main.CustomControls
{
	public class CboItem : ImprovedComboBoxItem
	{
		/// <summary>
		/// Secondary id kept next to ItemId; 0 means none was given, and the pair lookups require
		/// both ids to match.
		/// </summary>
		private int mOFF_Id;
		private bool mDefaultItem;

		public int OFF_Id
		{
			get => mOFF_Id;
			set => mOFF_Id = value;
		}

		public bool DefaultItem { get => mDefaultItem; set => mDefaultItem = value; }

		public CboItem(string text) : base(text, true)
		{
			ItemId = 0;             // No id has been set, so ID = 0
			mOFF_Id = 0;
			mDefaultItem = false;
		}

		public CboItem(string newText, int newItemId, int newOFF_Id, int ImageIndex) : base(newText, true)
		{
			ItemId = newItemId;
			mOFF_Id = newOFF_Id;
			mDefaultItem = false;
			this.ImageIndex = ImageIndex;
		}


		public CboItem(string text, bool Active)
			: base(text, Active)
		{
			ItemId = 0;             // No id has been set, so ID = 0
			mOFF_Id = 0;
			mDefaultItem = false;
		}

		public CboItem(string newText, int newItemId) : base(newText, true)
		{
			ItemId = newItemId;
			mOFF_Id = 0;
			mDefaultItem = false;
		}

		public CboItem(string newText, int newItemId, int newOFF_Id) : base(newText, true)
		{
			ItemId = newItemId;
			mOFF_Id = newOFF_Id;
			mDefaultItem = false;
		}

		public CboItem(string newText, int newItemId, bool newDefault) : base(newText, true)
		{
			ItemId = newItemId;
			mOFF_Id = 0;
			mDefaultItem = newDefault;
		}

		public CboItem(string newText, int newItemId, int newOFF_Id, bool newDefault) : base(newText, true)
		{
			ItemId = newItemId;
			mOFF_Id = newOFF_Id;
			mDefaultItem = newDefault;
		}

		public CboItem(string newText, int newItemId, int newOFF_Id, bool newDefault, bool Active)
			: base(newText, Active)
		{
			ItemId = newItemId;
			mOFF_Id = newOFF_Id;
			mDefaultItem = newDefault;
		}

		/// <summary>
		/// The base state is copied through CopyInto onto a new item built from the same text, then
		/// the two fields this class adds are copied. Both are value fields, so changing them on
		/// the clone leaves this item alone.
		/// </summary>
		public CboItem Clone()
		{
			var item = new CboItem(this.Text);
			CopyInto(item);
			item.DefaultItem = this.DefaultItem;
			item.OFF_Id = this.OFF_Id;
			return item;
		}

		/// <summary>
		/// Every item is cast to CboItem, so the list must hold only those. Three cases: the first
		/// item flagged DefaultItem, else index 0, else -1 for an empty list, which clears the
		/// selection.
		/// </summary>
		public static void SelectDefault(ComboBox cbo)
		{
			int i = 0;

			for (i = 0; i < cbo.Items.Count; i++)
			{
				if (((CboItem)cbo.Items[i]).DefaultItem)
				{
					cbo.SelectedIndex = i;
					return;
				}
			}

			if (cbo.Items.Count > 0)
			{
				cbo.SelectedIndex = 0;
				return;
			}

			cbo.SelectedIndex = -1;
		}

		/// <summary>
		/// The default comparer ignores the key, so null is passed; a negative return counts as no
		/// default found.
		/// </summary>
		public static void SelectDefault(ImprovedComboBox cbo)
		{
			if (cbo.SearchAndSelect(null, new CboItemDefaultComparer()) < 0)
				cbo.SelectFirstActive();
		}

		public static void SelectInCombobox(ImprovedComboBox cbo, string text)
		{
			int i = 0;
			for (i = 0; i < cbo.Items.Count; i++)
			{
				if (((CboItem)cbo.Items[i]).Text == text)
				{
					cbo.SelectedIndex = i;
					return;
				}
			}
			SelectDefault(cbo);
		}

		public static void SelectInCombobox(ComboBox cbo, int ItemId)
		{
			int i = 0;
			for (i = 0; i < cbo.Items.Count; i++)
			{
				if (((CboItem)cbo.Items[i]).ItemId == ItemId)
				{
					cbo.SelectedIndex = i;
					return;
				}
			}

			SelectDefault(cbo);
		}

		/// <summary>
		/// Unlike the ComboBox overloads there is no default-flag fallback: a missing id selects
		/// the first entry, and an empty list keeps its current selection.
		/// </summary>
		public static void SelectInCombobox(ListBox lst, int ItemId)
		{
			int i = 0;
			for (i = 0; i < lst.Items.Count; i++)
			{
				if (((CboItem)lst.Items[i]).ItemId == ItemId)
				{
					lst.SelectedIndex = i;
					return;
				}
			}

			if (lst.Items.Count > 0)
			{
				lst.SelectedIndex = 0;
				return;
			}
		}

		public static void SelectInCombobox(ImprovedComboBox cbo, int ItemId)
		{
			if (cbo.SearchAndSelect(ItemId, new CboItemIdComparer()) < 0)
				SelectDefault(cbo);
		}

		public static void SelectInCombobox(ComboBox cbo, int OFF_Id, int ItemId)
		{
			int i = 0;
			CboItem tempItem = null;

			for (i = 0; i < cbo.Items.Count; i++)
			{
				tempItem = (CboItem)cbo.Items[i];

				if ((tempItem.OFF_Id == OFF_Id) & (tempItem.ItemId == ItemId))
				{
					cbo.SelectedIndex = i;
					return;
				}
			}

			SelectDefault(cbo);
		}

		public static void SelectInCombobox(ImprovedComboBox cbo, int OFF_Id, int ItemId)
		{
			int i = 0;
			CboItem tempItem = null;

			for (i = 0; i < cbo.Items.Count; i++)
			{
				tempItem = (CboItem)cbo.Items[i];

				if (tempItem.OFF_Id == OFF_Id && tempItem.ItemId == ItemId)
				{
					cbo.SelectedIndex = i;
					return;
				}
			}

			SelectDefault(cbo);
		}

		/// <summary>
		/// Sorts the caller's list in place by Id, so the caller sees the new order afterwards. A
		/// null predicate falls back to the item's own value, e.g. with isActive null and
		/// item.Active false the entry is created inactive.
		/// </summary>
		public static CboItem[] GetCboItemsFromCache<T, M>(List<T> items, Predicate<T> isDefault, Predicate<T> isActive) where T : CacheItem<M> where M : CacheItemModelBase, new()
		{
			items.Sort((a, b) => a.Id.CompareTo(b.Id));

			var cboItems = new List<CboItem>();

			foreach (var item in items)
			{
				var isDefaultValue = isDefault != null ? isDefault(item) : item.Default;
				var isActiveValue = isActive != null ? isActive(item) : item.Active;

				var cboItem = new CboItem(item.Name, item.Id, item.OFF_Id, isDefaultValue, isActiveValue);
				cboItems.Add(cboItem);
			}

			return cboItems.ToArray();
		}

		/// <summary>
		/// Same mapping as the cache overload, but the list keeps its order and is not modified.
		/// </summary>
		public static CboItem[] GetCboItemsFromCache<T>(List<T> items, Predicate<T> isDefault, Predicate<T> isActive) where T : DataItem
		{
			var cboItems = new List<CboItem>();

			foreach (var item in items)
			{
				var isDefaultValue = isDefault != null ? isDefault(item) : item.Default;
				var isActiveValue = isActive != null ? isActive(item) : item.Active;

				var cboItem = new CboItem(item.Name, item.Id, item.OFF_Id, isDefaultValue, isActiveValue);
				cboItems.Add(cboItem);
			}

			return cboItems.ToArray();
		}

		/// <summary>
		/// Replaces all existing items; a header goes in at index 0, ahead of the given items.
		/// </summary>
		public static void LoadCboItems(ImprovedComboBox cbo, CboItem[] items, CboItem header = null)
		{
			cbo.Items.Clear();
			if (header != null)
				cbo.Items.Add(header);
			cbo.Items.AddRange(items);
		}

		public static void LoadCboItemsAndSetDefault(ImprovedComboBox cbo, CboItem[] items, CboItem header = null)
		{
			LoadCboItems(cbo, items, header);
			SelectDefault(cbo);
		}

		public static void LoadCboItemsAndSetFirstActive(ImprovedComboBox cbo, CboItem[] items, CboItem header = null)
		{
			LoadCboItems(cbo, items, header);
			cbo.SelectFirstActive();
		}

		public class CboItemTextComparer : ImprovedComboBox.IComparingObject
		{
			/// <summary>
			/// A null key or an item that is not a CboItem throws inside the try and is reported as
			/// no match.
			/// </summary>
			public bool Compare(ImprovedComboBoxItem Item, object Key)
			{
				try
				{
					if (((CboItem)Item).Text == Key.ToString())
						return true;
				}
				catch
				{
				}
				return false;
			}

		}

		public class CboItemDefaultComparer : ImprovedComboBox.IComparingObject
		{
			/// <summary>
			/// The key is unused; an item matches only by being a CboItem with DefaultItem set.
			/// </summary>
			public bool Compare(ImprovedComboBoxItem Item, object Key)
			{
				CboItem CItem = null;

				CItem = Item as CboItem;
				if (CItem != null && CItem.DefaultItem)
					return true;
				return false;
			}
		}

		public class CboItemIdComparer : ImprovedComboBox.IComparingObject
		{
			/// <summary>
			/// Convert.ToInt32 accepts numeric strings and boxed numbers, so "7" and 7 both match
			/// id 7; a key it cannot convert throws and counts as no match.
			/// </summary>
			public bool Compare(ImprovedComboBoxItem Item, object Key)
			{
				try
				{
					if (Item.ItemId == Convert.ToInt32(Key))
						return true;
				}
				catch
				{
				}
				return false;
			}
		}
	}
}
