/*
 * Carries a bus status with optional TX and RX error counts and bus load, and renders them as one
 * line of text. Ordering uses only the status, while equality also needs both error counts to
 * match.
 */
using System;
using System.Text;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Data {
    public class BusStatusInformation : IComparable, IComparable<BusStatusInformation>, IEquatable<BusStatusInformation> {
        public BusStatus BusStatus { get; set; }
        public ushort? NumTxErrors { get; set; }
        public ushort? NumRxErrors { get; set; }
        public double? BusLoad { get; set; }

        public BusStatusInformation(BusStatus status, ushort? txErrors = null, ushort? rxErrors = null, double? load = null) {
            BusStatus = status;
            NumTxErrors = txErrors;
            NumRxErrors = rxErrors;
            BusLoad = load;
        }

        public BusStatusInformation() : this(default(BusStatus)) { }

        public override string ToString() {
            StringBuilder sb = new StringBuilder(string.Empty);
            // A status equal to the enum's default value yields an empty string, whatever the
            // counts hold. Otherwise the text is 'Bus ' plus the status name, with Unknown shown
            // as 'Status Unknown'. For example, TX 3, RX null and load 42.5 then append ', TX
            // Errors:3, Bus Load:42.5'. A load above 100 is left out.
            if (BusStatus != default(BusStatus)) {
                sb.AppendFormat("Bus {0}", (BusStatus != BusStatus.Unknown) ? BusStatus.ToString() : "Status Unknown");
                if(NumTxErrors != null)
                    sb.AppendFormat(", TX Errors:{0:##0}", NumTxErrors.Value);
                if (NumRxErrors != null)
                    sb.AppendFormat(", RX Errors:{0:##0}", NumRxErrors.Value);
                if (BusLoad != null && BusLoad <= 100.0)
                    sb.AppendFormat(", Bus Load:{0}", BusLoad.GetValueOrDefault());
            }
            return sb.ToString();
        }

        /// <summary>
        /// BusLoad plays no part here, so two readings that differ only in load are equal.
        /// </summary>
        public bool Equals(BusStatusInformation other) {
            if (BusStatus == other.BusStatus) {
                if (NumRxErrors == other.NumRxErrors) {
                    return NumTxErrors == other.NumTxErrors;
                }
            }
            return false;
        }

        public int CompareTo(object obj) {
            // Null, or anything that is not a BusStatusInformation, is ranked against a fresh
            // instance holding the default status.
            return CompareTo(obj is BusStatusInformation ? (BusStatusInformation)obj : new BusStatusInformation());
        }

        public int CompareTo(BusStatusInformation other) {
            return this.BusStatus.CompareTo(other.BusStatus);
        }
    }
}
