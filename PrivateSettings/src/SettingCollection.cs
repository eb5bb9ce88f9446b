/*
 * Typed list of Setting objects built on CollectionBase. Every member forwards to the inner List,
 * so the container sees the settings in insertion order.
 */
namespace PrivateSettings
{
	using System;
	using System.Collections;

	// -------------------------------------------------------------------
	//
	//	SettingCollection
	//
	// -------------------------------------------------------------------
	public class SettingCollection : CollectionBase
	{
		public SettingCollection()
		{
		}


		public Setting this[int index]
		{
			get
			{
				return List[index] as Setting;
			}
			set
			{
				List[index] = value;
			}
		}


		/// <summary>
		/// Reverse lookup: returns the position of item, or -1 if it is absent, the same result as
		/// IndexOf.
		/// </summary>
		public int this[Setting item]
		{
			get
			{
				return List.IndexOf(item);
			}
		}


		public int Add(Setting item)
		{
			return List.Add(item);
		}


		public void AddRange(Setting[] items)
		{
			// Only callers that also lock List.SyncRoot are kept out while the batch is added.
			lock(List.SyncRoot)
			{
				for (int i=0; i<items.Length; i++)
				{
					List.Add(items[i]);
				}
			}
		}


		public void Remove(Setting item)
		{
			List.Remove(item);
		}


		public void Clear()
		{
			List.Clear();
		}


		public int IndexOf(Setting item)
		{
			return List.IndexOf(item);
		}
	}
}
