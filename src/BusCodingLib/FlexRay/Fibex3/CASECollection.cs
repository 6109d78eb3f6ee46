using System;

namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
	/// <summary>
	/// Implements a type-safe collection for 
	/// <see cref="torneTec.BusCodingLib.FlexRay.Fibex3.CASE"></see> types.
	/// </summary>
	public class CASECollection : System.Collections.CollectionBase {
		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public CASECollection() {
		}

		#endregion

		#region Public Properties
        /// <summary>
        /// Gets or sets the value of the 
        /// <see cref="torneTec.BusCodingLib.FlexRay.Fibex3.CASE"></see> 
        /// item at the specified 
        /// index.
        /// </summary>
        public CASE this[int idx] {
			// Throws ArgumentOutOfRangeException when idx is negative or not below Count; the cast
			// fails only if a non-CASE item was stored through the base class IList.
			get {
				return (CASE) InnerList[idx];
			}
			set {
				// Nulls are rejected on every write path, so readers of this collection never see
				// a null CASE.
				if (value == null) {
					throw new ArgumentNullException("value");
				}
				InnerList[idx]  = value;
			}
		}
		#endregion
		
		#region Public Methods
		/// <summary>
        /// Adds an instance of type <see cref="torneTec.BusCodingLib.FlexRay.Fibex3.CASE"></see>.
        /// </summary>
		public int Add( CASE value ) {
			if (value == null) {
				throw new ArgumentNullException("value");
			}
			// Returns the zero-based position of the new item, which equals Count before the call.
			return InnerList.Add ( value ) ;
		}
		
		/// <summary>
		/// Determines the index of a specific item in the collection.
		/// </summary>
		public int IndexOf( CASE value ) {
			if (value == null) {
				throw new ArgumentNullException("value");
			}
			// Returns -1 when the item is absent; equality is by reference unless CASE overrides
			// Equals.
			return InnerList.IndexOf ( value ) ;
		}
		
		/// <summary>
		/// Inserts an item to the collection at the specified index.
		/// </summary>
		public void Insert( int index, CASE value ) {
			if (value == null) {
				throw new ArgumentNullException("value");
			}
			// An index equal to Count appends; a larger or negative index throws
			// ArgumentOutOfRangeException.
			InnerList.Insert ( index, value ) ; 
		}
		
		/// <summary>
		/// Removes the first occurrence of a specific object from the collection.
		/// </summary>
		public void Remove( CASE value ) {
			if (value == null) {
				throw new ArgumentNullException("value");
			}
			// Only the first match is removed, and an absent item is ignored without an exception.
			InnerList.Remove ( value ) ; 
		}
		
		/// <summary>
		/// Determines whether the collection contains a specific element.
		/// </summary>
		public bool Contains( CASE value ) {
			if (value == null) {
				throw new ArgumentNullException("value");
			}
			return InnerList.Contains ( value );
		}
		#endregion
	} // class CASECollection
} // Namespace
