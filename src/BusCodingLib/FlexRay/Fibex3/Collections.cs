using System;
using System.Collections;

namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
	/// <summary>
	/// Typed list of UNITGROUP; every member that takes a value rejects null with
	/// ArgumentNullException.
	/// </summary>
	public class UNITGROUPCollection : System.Collections.CollectionBase 
	{
		public UNITGROUPCollection() 
		{
		}
		public UNITGROUP this[int idx] 
		{
			get 
			{
				// The cast throws InvalidCastException if a non-UNITGROUP entry got into the
				// underlying list.
				return (UNITGROUP) InnerList[idx];
			}
			set 
			{
				if (value == null) 
				{
					throw new ArgumentNullException("value");
				}
				InnerList[idx] = value;
			}
		}
		public int Add(UNITGROUP value) 
		{
			if (value == null) 
			{
				throw new ArgumentNullException("value");
			}
			return InnerList.Add(value);
		}
		public int IndexOf(UNITGROUP value) 
		{
			if (value == null) 
			{
				throw new ArgumentNullException("value");
			}
			return InnerList.IndexOf(value);
		}
		public void Insert(int index, UNITGROUP value) 
		{
			if (value == null) {
				throw new ArgumentNullException("value");
			}
			InnerList.Insert(index, value);
		}
		public void Remove(UNITGROUP value) 
		{
			if (value == null) 
			{
				throw new ArgumentNullException("value");
			}
			InnerList.Remove(value);
		}
		public bool Contains(UNITGROUP value) 
		{
			if (value == null) 
			{
				throw new ArgumentNullException("value");
			}
			return InnerList.Contains(value);
		}
	}


	/// <summary>
	/// A strongly-typed collection of <see cref="ushort"/> values.
	/// </summary>
	public class UInt16Collection : System.Collections.CollectionBase 
	{
		/// <summary>
		/// Initializes a new instance of <see cref="UInt16Collection"/>.
		/// </summary>
		public UInt16Collection() 
		{
		}

		/// <summary>
		/// Gets or sets the <see cref="ushort"/> at the given index in this collection.
		/// </summary>
		public ushort this[int idx] 
		{
			get 
			{
				// Values are boxed in the underlying list; unboxing needs an exact ushort, so any
				// other stored type throws InvalidCastException.
				return (ushort) InnerList[idx];
			}
			set 
			{
				// Unlike UNITGROUPCollection, no null check is needed, as ushort is a value type.
				InnerList[idx] = value;
			}
		}

		/// <summary>
		/// Adds an instance of type <see cref="ushort"/> to this collection.
		/// </summary>
		/// <param name="value">The <see cref="ushort"/> to add.</param>
		public int Add(ushort value) 
		{
			return InnerList.Add(value);
		}

		/// <summary>
		/// Returns the index of the specified <see cref="ushort"/> in this collection.
		/// </summary>
		/// <param name="value">The <see cref= "ushort" /> to search for.</param>
		/// <returns>The index of the specified <see cref="ushort"/>; otherwise, -1.</returns>
		public int IndexOf(ushort value) 
		{
			// Value equality on the boxed ushort finds the first equal entry.
			return InnerList.IndexOf(value);
		}

		/// <summary>
		/// Inserts the specified <see cref="ushort"/> into this collection at the given index.
		/// </summary>
		/// <param name="index">The index at which to insert the <see cref="ushort"/>.</param>
		/// <param name="value">The <see cref="ushort"/> to insert.</param>
		public void Insert(int index, ushort value) 
		{
			InnerList.Insert(index, value);
		}

		/// <summary>
		/// Removes the specified <see cref="ushort"/> from this collection.
		/// </summary>
		/// <param name="value">The <see cref="ushort"/> to remove from this collection.</param>
		public void Remove(ushort value) 
		{
			// Removes only the first equal entry; nothing happens if none matches.
			InnerList.Remove(value);
		}

		/// <summary>
		/// Determines if this collection contains the specified <see cref="ushort"/>.
		/// </summary>
		/// <param name="value">The <see cref="ushort"/> to search for.</param>
		/// <returns><see langword="true"/> if this collection contains the specified <see cref="ushort"/>; otherwise, <see langword="false"/>.</returns>
		public bool Contains(ushort value) 
		{
			return InnerList.Contains(value);
		}
	}
}
