#region Using directives

using System;
using System.ComponentModel; 
using System.Collections; 
using System.Drawing.Design; 

#endregion Using directives 
namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// A collection of <see cref="ChartArea"/> objects.
	/// </summary>
	[ Editor( "Infragistics.UltraChart.Resources.Editor.ChartAreaCollectionEditor, " 
		   + "Pelvalio.Win.UltraChart.v9.1.Design, Version=9.1.20091.2085, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) ) ]
	public class ChartAreaCollection : ChartAppearance, IChartCollection, IProvideChartComponent, System.Collections.IList, System.Collections.ICollection, System.Collections.IEnumerable, System.ICloneable
	{
		#region Members
			#region Protected
				#region List
				/// <summary>
				/// A protected array list containing the area objects.
				/// </summary>
				protected ArrayList	List { get { return _List; } set { _List = value; } }
				#endregion
			#endregion
			#region Private
				private ArrayList	_List = new ArrayList();
			#endregion 
		#endregion Members
	
		#region Constructor
		/// <summary>
		/// Creates a new object. 
		/// </summary>
		public ChartAreaCollection() : this(null)
		{
		}

		/// <summary>
		/// Creates a new object. 
		/// </summary>
		/// <param name="chartComponent">The parent chart component implementation object. </param>
		public ChartAreaCollection( IChartComponent chartComponent ) 
		{
			// The component may be null, which the parameterless constructor always passes. Areas
			// added later then keep whatever component they already have.
			ChartComponent = chartComponent;
		}
		#endregion Constructor 
	
		#region Properties

		#region ChartArea Indexer
		/// <summary>
		/// Indexor to the area objects.
		/// </summary>
		public ChartArea this[int index]
		{
			get
			{
				return List[index] as ChartArea;
			}
			set
			{
				// The setter stores the area directly, unlike Add. It gives the area no default
				// key and no component.
				List[index] = value;
				UpdateAll(false, true);
			}
		}
		#endregion ChartArea Indexer

		#endregion Properties

		#region Methods

		#region FromKey
		/// <summary>
		/// Returns the <see cref="ChartArea"/> with the specified key. 
		/// </summary>
		/// <param name="key">The area object key to search. </param>
		/// <returns>Returns the matching area.</returns>
		public ChartArea FromKey(string key)
		{
			
			// The search is linear and uses ordinal, case-sensitive string equality. The first
			// match in list order wins.
			foreach(ChartArea area in this)
			{
				if (area.Key == key)
					return area;
			}
			// Returns null when no area has the key, and also when the collection is empty.
			return null;
		}
		#endregion FromKey

		#region Add
		/// <summary>
		/// Adds the specified area to this collection. 
		/// </summary>
		/// <param name="area">The areat to add</param>
		/// <returns>The index of the area.</returns>
		public int Add(ChartArea area)
		{
			// An area that already has a chart component keeps it. Only an area without one takes
			// this collection's component.
			if ( area.component == null )
			{
				area.SetComponent(this.component);
			}
			// if there is no key defined then assign this a default... 
			if (area.Key == null || area.Key.Length == 0)
			{
				// Default keys count up from Count + 1 and skip any key already in use. For
				// example, if areas "area1" and "area3" remain after a removal, Count is 2, so
				// "area3" is tried first and rejected, and "area4" is used.
				int i =Count;

				string aKey;
				// Keep in mind that the collection may be a collection of 
				// just cleared or removed elements 
				do
				{
					i++;
					aKey = "area" + i.ToString();	
				}
				while (FromKey(aKey) != null);
				//set the key of the added item... 
				area.Key = aKey;
			}

			// The key is set before the area joins the list, so the search above never compares
			// the new area with itself.
			int val = List.Add(area);
			// Every change to the list is followed by UpdateAll, so the owning chart redraws. Add,
			// the indexer setter, Insert, Remove, RemoveAt and Clear all do this.
			UpdateAll(false, true);

			return val;
		}
		#endregion Add	
	
		#region Clone
		/// <summary>
		/// Creates a copy of this <c>ChartAreaCollection</c>
		/// </summary>
		/// <returns>A ChartAreaCollection</returns>
		public new ChartAreaCollection Clone()
		{
			// The copy is made without a chart component. Each cloned area goes through Add, so
			// the component and default-key rules of Add apply to the copies.
			ChartAreaCollection obj = new ChartAreaCollection();

			for (int i = 0; i < Count; i++)
			{
				obj.Add(this[i].Clone());
			}

			return obj;
		}
		#endregion Clone

		#region ChartArea	
		#region Implements System.ICloneable

		object System.ICloneable.Clone()
		{
			return Clone();
		}
		#endregion Implements System.ICloneable

		#region Implements System.Collections.ICollection
		public void CopyTo(Array array, int index)
		{
			List.CopyTo(array, index);
		}
		/// <summary>
		/// Returns the number of chart areas in the collection
		/// </summary>
		public int Count { get { return List.Count; } }
		/// <summary>
		/// Gets a value indicating whether access to the collection is synchronized (thread-safe).
		/// </summary>
		bool System.Collections.ICollection.IsSynchronized { get { return List.IsSynchronized; } }
		/// <summary>
		/// Gets an object that can be used to synchronize access to the collection.
		/// </summary>
		object System.Collections.ICollection.SyncRoot { get { return List.SyncRoot; } }

		#endregion Implements System.Collections.ICollection

		#region Implements System.Collections.IEnumerable
		/// <summary>
		/// Returns an enumerator that can iterate through the collection.
		/// </summary>
		/// <returns>Returns an IEnumerator for this collection 
		/// </returns>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return List.GetEnumerator();
		}
		#endregion Implements System.Collections.IEnumerable

		#region Implements System.Collections.IList
		int System.Collections.IList.Add(object item)
		{
			// An item that is not a ChartArea becomes null through the "as" cast before it reaches
			// Add.
			return Add(item as ChartArea);
		}
		/// <summary>
		/// Removes all the chart areas from the collection
		/// </summary>
		public void Clear()
		{
			// The chart is told to redraw even when the list was already empty.
			List.Clear(); 
			UpdateAll(false, true);
		}

		/// <summary>
		/// Determines whether the specified item is in the collection.
		/// </summary>
		/// <param name="item">The System.Object to locate in the collection.</param>
		/// <returns>true if the collection contains the specified item; otherwise, false.</returns>
		public bool Contains(object item)
		{
			return List.Contains(item);
		}
		/// <summary>
		/// Determines the index of a specific item in the collection.
		/// </summary>
		/// <param name="item">The object to locate in the collection.</param>
		/// <returns>The index of item if found in the list; otherwise, -1.</returns>
		public int IndexOf(object item)
		{
			return List.IndexOf(item);
		}
		/// <summary>
		/// Inserts a chart area into the collection at the specified index
		/// </summary>
		/// <param name="index">The zero-based index at which item should be inserted.</param>
		/// <param name="area">The object to insert into the collection.</param>
		public void Insert(int index, ChartArea area)
		{
			// Insert stores the area directly, unlike Add. It gives the area no default key and no
			// component, so two areas can share a key. FromKey then returns the earlier one.
			List.Insert(index, area);
			UpdateAll(false, true);
		}
		void System.Collections.IList.Insert(int index, object value)
		{
			// An item that is not a ChartArea is stored as null.
			Insert(index, value as ChartArea);
		}
		/// <summary>
		/// Removes the first occurrence of a specific object from the collection.
		/// </summary>
		/// <param name="item">The object to remove from the collection.</param>
		public void Remove(object item)
		{
			// Only the first matching occurrence is removed. A redraw is requested even if the
			// item was not found.
			List.Remove(item);
			UpdateAll(false, true);
		}
		/// <summary>
		/// Removes the chart area at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index of the item to remove.</param>
		public void RemoveAt(int index)
		{
			List.RemoveAt(index);
			UpdateAll(false, true);
		}

		object System.Collections.IList.this[int index]
		{
			get
			{
				return List[index];
			}
			set
			{ 
				// An item that is not a ChartArea is stored as null through the typed indexer,
				// which also triggers a redraw.
				this[index] = value as ChartArea;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the collection has a fixed size.
		/// </summary>
		bool System.Collections.IList.IsFixedSize
		{
			get
			{
				return List.IsFixedSize;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the collection is read-only.
		/// </summary>
		bool System.Collections.IList.IsReadOnly
		{
			get
			{
				return List.IsReadOnly;
			}
		}
		#endregion Implements System.Collections.IList
		#endregion ChartArea
				
		#endregion Methods
	}
}
