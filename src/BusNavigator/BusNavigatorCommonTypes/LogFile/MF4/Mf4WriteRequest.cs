/*
 * Collects the CAN data and error datagrams to be written to an MF4 file in one pass over the
 * supplied frames, together with the distinct controller IDs they use.
 */
using System.Collections.Generic;
using System.Linq;


using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.MF4 {
	internal class Mf4WriteRequest {
		private readonly IEnumerable<IGenericLogFileLineContainer> frames;
		private readonly List<CANDatagram> canDatagrams = new List<CANDatagram> ();
		private readonly HashSet<uint> channelNumbers = new HashSet<uint> ();

		public Mf4WriteRequest (IEnumerable<IGenericLogFileLineContainer> framesToWrite) {
			this.frames = framesToWrite;
		}

		/// <summary>
		/// The frames sequence is enumerated once here. Calling this again appends the same
		/// datagrams a second time, while the channel set ignores the repeats.
		/// </summary>
		public void PrepareForWriting () {
			foreach (var frame in this.frames) {
				if (frame.ContainsBusData (BusType.CAN)) {
					var canDatagram = frame.AsDatagram () as CANDatagram;
					if (canDatagram != null) {
						if (Utils.IsCanDataOrErrorDatagram (canDatagram)) {
							channelNumbers.Add ((uint)canDatagram.ControllerId);
							canDatagrams.Add (canDatagram);
						}
					}
				}
			}
		}

		public List<CANDatagram> GetDatagramsToWrite () {
			return this.canDatagrams;
		}

		/// <summary>
		/// Returns a new list built from the set, in no guaranteed order.
		/// </summary>
		public List<uint> GetUniqueChannelNumbers () {
			return this.channelNumbers.ToList ();
		}
	}
}
