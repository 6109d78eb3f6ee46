/*
 * Packs a LIN frame's id, controller number and direction into one overlaid 64-bit word, so
 * equality, hashing and ordering each compare a single integer instead of three fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace torneTec.BusNavigator.Monitoring.DataService.Data
{
	[StructLayout(LayoutKind.Explicit)]
	public struct LIN_Identifier : IComparable, IComparable<LIN_Identifier>, IEquatable<LIN_Identifier>
	{
		/// <summary>
		/// Spans all eight bytes, overlaying the other fields; id fills bytes 2 to 5.
		/// </summary>
		[FieldOffset(0)]
		private ulong asULong;

		[FieldOffset(2)]
		public uint id;

		[FieldOffset(1)]
		public byte controllerID;

		[FieldOffset(0)]
		public Direction direction;

		public LIN_Identifier(Direction direction, uint id, byte controllerID)
		{
			// Zeroing the whole word first leaves bytes 6 and 7 clear, so identifiers built from
			// equal arguments compare equal.
			this.asULong = 0uL;
			Thread.MemoryBarrier();
			this.direction = direction;
			this.id = id;
			this.controllerID = controllerID;
		}

		public override string ToString()
		{
			return string.Format("0x{0:x2} [0x{1:x},{2}]", this.id, this.controllerID, this.direction.ToString());
		}

		public new int GetHashCode()
		{
			return this.asULong.GetHashCode();
		}

		public int CompareTo(object obj)
		{
			LIN_Identifier lIN_Identifier = (LIN_Identifier)obj;
			// On little-endian hosts id sits in the higher bytes, so sorting is by id first, then
			// controllerID.
			return this.asULong.CompareTo(lIN_Identifier.asULong);
		}

		public int CompareTo(LIN_Identifier idtf)
		{
			return this.asULong.CompareTo(idtf.asULong);
		}

		public bool Equals(LIN_Identifier other)
		{
			return this.asULong == other.asULong;
		}
	}
}
