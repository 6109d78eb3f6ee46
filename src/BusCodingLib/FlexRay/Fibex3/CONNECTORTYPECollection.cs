// $Id$

using System;
using System.Collections;

namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
	/// <summary>
	/// Summary description for CONNECTORTYPECollection.
	/// </summary>
	public class CONNECTORTYPECollection : System.Collections.CollectionBase
	{
		public CONNECTORTYPECollection()
		{
		}

        /// <summary>
        /// Reads cast the stored object back to CONNECTORTYPE. The setter rejects null, as Add and
        /// Insert do, so entries placed through these typed members are never null. An index
        /// outside 0 to Count - 1 makes the underlying ArrayList throw.
        /// </summary>
        public CONNECTORTYPE this[int idx]
        {
            get
            {
                return (CONNECTORTYPE) this.InnerList[idx];
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                this.InnerList[idx] = value;
            }
        }
        
		/// <summary>
		/// Appends the value, duplicates included, and returns its zero-based position, e.g. 0 for
		/// the first item added to an empty collection.
		/// </summary>
		public int Add(CONNECTORTYPE value)
		{
			if (value == null)
			{
				throw (new System.ArgumentNullException("value"));
			}  
			return InnerList.Add(value);
		}
		
		/// <summary>
		/// Null throws here rather than returning -1. The search is a linear scan using Equals.
		/// </summary>
		public int IndexOf(CONNECTORTYPE value)
		{
			if (value == null)
			{
				throw (new System.ArgumentNullException("value"));
			}  
			return InnerList.IndexOf(value); 
		}

		public void Insert(int index, CONNECTORTYPE value)
		{
			if (value == null)
			{
				throw (new System.ArgumentNullException("value"));
			}  
			InnerList.Insert(index, value);
		}
		
		/// <summary>
		/// Removes only the first matching entry and does nothing if none matches.
		/// </summary>
		public void Remove(CONNECTORTYPE value)
		{
			if (value == null)
			{
				throw (new System.ArgumentNullException("value"));
			}  
			InnerList.Remove(value);
		}

		public bool Contains(CONNECTORTYPE value)
		{
			if (value == null)
			{
				throw (new System.ArgumentNullException("value"));
			}  
			return (InnerList.Contains(value)); 
		}		
	}
}
