/*
 * Stores ABSOLUTELYSCHEDULEDTIMINGTYPE items in a typed list built on CollectionBase; each member
 * first rejects null and then forwards to InnerList, so these methods never put a null item in the
 * list.
 */
namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    /// <remarks/>
    public class ABSOLUTELYSCHEDULEDTIMINGTYPECollection : System.Collections.CollectionBase {
        
        /// <remarks/>
        public ABSOLUTELYSCHEDULEDTIMINGTYPECollection() {
        }
        
        /// <remarks/>
        public ABSOLUTELYSCHEDULEDTIMINGTYPE this[int idx] {
            get {
                return ((ABSOLUTELYSCHEDULEDTIMINGTYPE)(this.InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                // Writing through InnerList skips the OnSet and OnValidate hooks of
                // CollectionBase; an index outside 0 to Count-1 throws
                // ArgumentOutOfRangeException.
                this.InnerList[idx] = value;
            }
        }
        
        /// <remarks/>
        public int Add(ABSOLUTELYSCHEDULEDTIMINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            // Returns the zero-based position of the new item, for example 0 for the first Add
            // into an empty collection.
            return this.InnerList.Add(value);
        }
        
        /// <remarks/>
        public int IndexOf(ABSOLUTELYSCHEDULEDTIMINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            // Returns -1 when the item is absent; matching uses Equals.
            return this.InnerList.IndexOf(value);
        }
        
        /// <remarks/>
        public void Insert(int index, ABSOLUTELYSCHEDULEDTIMINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            this.InnerList.Insert(index, value);
        }
        
        /// <remarks/>
        public void Remove(ABSOLUTELYSCHEDULEDTIMINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            // Removes only the first match and does nothing if none is found.
            this.InnerList.Remove(value);
        }
        
        /// <remarks/>
        public bool Contains(ABSOLUTELYSCHEDULEDTIMINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return this.InnerList.Contains(value);
        }
    }
}
