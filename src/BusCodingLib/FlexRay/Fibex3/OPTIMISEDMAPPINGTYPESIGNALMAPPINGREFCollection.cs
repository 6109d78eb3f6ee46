/*
 * Typed list of OPTIMISEDMAPPINGTYPESIGNALMAPPINGREF items kept in CollectionBase's InnerList.
 * Every typed member rejects null with ArgumentNullException and then hands the call to InnerList,
 * so the list never gains a null entry through these members. Writes go straight to InnerList, so
 * CollectionBase's OnInsert, OnSet and OnValidate hooks are not raised by them.
 */
namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    using System;
    using System.Collections;

    public class OPTIMISEDMAPPINGTYPESIGNALMAPPINGREFCollection : System.Collections.CollectionBase
    {
        public OPTIMISEDMAPPINGTYPESIGNALMAPPINGREFCollection()
        {

        }
        /// <summary>
        /// The getter casts the stored object back to the item type. An index outside 0..Count-1
        /// throws ArgumentOutOfRangeException from the underlying list.
        /// </summary>
        public OPTIMISEDMAPPINGTYPESIGNALMAPPINGREF this[int idx]
        {
            get
            {
                return (OPTIMISEDMAPPINGTYPESIGNALMAPPINGREF)this.InnerList[idx];
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("value");
                }
                this.InnerList[idx] = value;
            }
        }

        /// <summary>
        /// Returns the zero-based position of the new item, which is the previous Count.
        /// </summary>
        public int Add(OPTIMISEDMAPPINGTYPESIGNALMAPPINGREF value)
        {
            if ((value == null))
            {
                throw new System.ArgumentNullException("value");
            }
            return this.InnerList.Add(value);
        }

        /// <summary>
        /// Returns -1 when the item is absent. A null argument throws rather than returning -1.
        /// </summary>
        public int IndexOf(OPTIMISEDMAPPINGTYPESIGNALMAPPINGREF value)
        {
            if ((value == null))
            {
                throw new System.ArgumentNullException("value");
            }
            return this.InnerList.IndexOf(value);
        }

        public void Insert(int index, OPTIMISEDMAPPINGTYPESIGNALMAPPINGREF value)
        {
            if ((value == null))
            {
                throw new System.ArgumentNullException("value");
            }
            this.InnerList.Insert(index, value);
        }

        /// <summary>
        /// Removes the first match. An item that is not in the list is ignored without error.
        /// </summary>
        public void Remove(OPTIMISEDMAPPINGTYPESIGNALMAPPINGREF value)
        {
            if ((value == null))
            {
                throw new System.ArgumentNullException("value");
            }
            this.InnerList.Remove(value);
        }

        public bool Contains(OPTIMISEDMAPPINGTYPESIGNALMAPPINGREF value)
        {
            if ((value == null))
            {
                throw new System.ArgumentNullException("value");
            }
            return this.InnerList.Contains(value);
        }
    }
}
