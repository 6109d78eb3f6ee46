/*
 * Wraps a non-generic CollectionBase list so that it stores only TPNODEREF items and rejects
 * nulls. Every typed member checks its argument for null before it reaches InnerList, so the list
 * never holds a null through these members. Lookups and removal rely on the item type's own
 * equality.
 */
namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    using System.Collections;
    using System.Xml.Serialization;

    public class TPNODEREFCollection : System.Collections.CollectionBase {
        
        public TPNODEREFCollection() {
        }
        
        /// <summary>
        /// Reads cast each stored item back to TPNODEREF. Writes throw on null, and an index
        /// outside the list throws from InnerList.
        /// </summary>
        public TPNODEREF this[int idx] {
            get {
                return ((TPNODEREF)(this.InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                this.InnerList[idx] = value;
            }
        }
        
        /// <summary>
        /// Returns the zero-based position at which the item was appended, so the first Add returns
        /// 0.
        /// </summary>
        public int Add(TPNODEREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return this.InnerList.Add(value);
        }
        
        public int IndexOf(TPNODEREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return this.InnerList.IndexOf(value);
        }
        
        public void Insert(int index, TPNODEREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            this.InnerList.Insert(index, value);
        }
        
        /// <summary>
        /// Removes only the first matching item. If no item matches, nothing is removed and no
        /// exception is thrown.
        /// </summary>
        public void Remove(TPNODEREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            this.InnerList.Remove(value);
        }
        
        public bool Contains(TPNODEREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return this.InnerList.Contains(value);
        }
    }
}
