/*
 * Holds the main toolbar's items in one shared list. It persists them to the CustomToolbar section
 * as a Count key plus zero-based Item0, Item1 and so on. Load replaces the list from the file, and
 * Save writes the current list back.
 */
using System;
using System.Collections.Generic;
using SCFiler2.Util;

namespace SCFiler2
{
	/// <summary>
	/// メインツールバーのボタン。config.ini には各アイテムの ToString() を順に保存する。
	/// </summary>
	public class CustomToolbarManager
	{
		private const string section = "CustomToolbar";

		private static CustomToolbarManager instance = new CustomToolbarManager();
		public static CustomToolbarManager Instance
		{
			get { return instance; }
		}

		private List<CustomToolbarItem> items = new List<CustomToolbarItem>();

		private CustomToolbarManager()
		{
		}

		public int Count
		{
			get { return items.Count; }
		}

		public CustomToolbarItem GetItem(int index)
		{
			return items[index];
		}

		public void Clear()
		{
			items.Clear();
		}

		public void Add(CustomToolbarItem item)
		{
			items.Add(item);
		}

		/// <summary>
		/// Entries that no longer make an item (e.g. a missing icon file) are skipped.
		/// </summary>
		public void Load()
		{
			SettingFile file = SettingFile.Instance;
			items.Clear();
			// A missing Count reads as 0, giving an empty toolbar.
			int count = file.LoadInt(section, "Count", 0);
			for (int i = 0; i < count; i++)
			{
				// A skipped entry leaves no gap: if 3 entries are read and the second is dropped,
				// the other two sit at indexes 0 and 1.
				CustomToolbarItem item = CustomToolbarItem.CreateInstanceFromString(file.Load(section, "Item" + i));
				if (item != null)
				{
					items.Add(item);
				}
			}
		}

		public void Save()
		{
			SettingFile file = SettingFile.Instance;
			file.Save(section, "Count", items.Count.ToString());
			for (int i = 0; i < items.Count; i++)
			{
				file.Save(section, "Item" + i, items[i].ToString());
			}
		}
	}
}
