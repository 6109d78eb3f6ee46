// $Id$

using System;
using System.Collections;

namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
	/// <summary>
	/// Summary description for DoubleCollection.
	/// </summary>
	public class DoubleCollection : System.Collections.CollectionBase
	{
		public DoubleCollection()
		{
		}
		
		
        /// <summary>
        /// Each double is boxed into InnerList, and the getter unboxes it.
        /// </summary>
        public double this[int idx]
        {
            get
            {
                return (double) InnerList[idx];
            }
            set
            {
                InnerList[idx] = value;
            }
        }
        
		public int Add(double value)
		{
			return InnerList.Add(value);
		}
		
		/// <summary>
		/// Matching uses Double.Equals on the boxed values, so IndexOf(double.NaN) finds a stored
		/// NaN even though NaN == NaN is false.
		/// </summary>
		public int IndexOf(double value)
		{
			return InnerList.IndexOf(value); 
		}

		public void Insert(int index, double value)
		{
			InnerList.Insert(index, value);
		}
		
		/// <summary>
		/// Deletes only the first equal entry, or nothing if absent.
		/// </summary>
		public void Remove(double value)
		{
			InnerList.Remove(value);
		}

		public bool Contains(double value)
		{
			return (InnerList.Contains(value)); 
		}		
	}
}
