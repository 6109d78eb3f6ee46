/*
 * Typed list of TPNODETYPE items built on CollectionBase. Every member rejects a null item with
 * ArgumentNullException and then works on InnerList, which skips CollectionBase's OnInsert, OnSet
 * and OnRemove hooks.
 */
using System;
using System.Collections;

namespace torneTec.BusCodingLib.FlexRay.Fibex3 
{
 
  public class TPNODETYPECollection : System.Collections.CollectionBase 
  {
    public TPNODETYPECollection() 
    {
    }
    
    public TPNODETYPE this[int idx] 
      {
	get 
	  {
	    // An index outside 0..Count-1 throws ArgumentOutOfRangeException from the underlying
	    // ArrayList.
	    return ((TPNODETYPE)(base.InnerList[idx]));
	  }
	set 
	  {
	    if ((value == null))
	      {
		throw new System.ArgumentNullException("value");
	      }
	    base.InnerList[idx] = value;
	  }
      }
    
    public int Add(TPNODETYPE value) 
    {
      if ((value == null))
	{
	  throw new System.ArgumentNullException("value");
	}
      return base.InnerList.Add(value);
    }
    
    public int IndexOf(TPNODETYPE value) 
    {
      if ((value == null))
	{
	  throw new System.ArgumentNullException("value");
	}
      // Returns -1 when the item is absent; matching uses Equals, so the first equal entry is
      // found.
      return base.InnerList.IndexOf(value);
    }
    
    public void Insert(int index, TPNODETYPE value) 
    {
      if ((value == null))
	{
	  throw new System.ArgumentNullException("value");
	}
      base.InnerList.Insert(index, value);
    }
    
    public void Remove(TPNODETYPE value) 
    {
      if ((value == null))
	{
	  throw new System.ArgumentNullException("value");
	}
      // Removes only the first equal entry, and an absent item is ignored.
      base.InnerList.Remove(value);
    }
    
    public bool Contains(TPNODETYPE value) 
    {
      if ((value == null))
	{
	  throw new System.ArgumentNullException("value");
	}
      return base.InnerList.Contains(value);
    }
  }
}
