/*
 * Extension methods that compare two values of the same integer type and return exactly 1, 0 or
 * -1, for int, uint, long, ulong, byte, short and ushort.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Data {
    public static class CompareExtensions {
        /// <summary>
        /// Uses comparisons rather than subtraction, so int.MinValue against int.MaxValue gives -1
        /// without overflow; e.g. 5.Compare(9) is -1.
        /// </summary>
        public static int Compare(this int a, int b) {
            if (a > b) return 1;
            else if (a == b) return 0;
            else return -1;
        }
        public static int Compare(this uint a, uint b) {
            if (a > b) return 1;
            else if (a == b) return 0;
            else return -1;
        }
        public static int Compare(this long a, long b) {
            if (a > b) return 1;
            else if (a == b) return 0;
            else return -1;
        }
        public static int Compare(this ulong a, ulong b) {
            if (a > b) return 1;
            else if (a == b) return 0;
            else return -1;
        }
        public static int Compare(this byte a, byte b) {
            if (a > b) return 1;
            else if (a == b) return 0;
            else return -1;
        }
        public static int Compare(this short a, short b) {
            if (a > b) return 1;
            else if (a == b) return 0;
            else return -1;
        }
        public static int Compare(this ushort a, ushort b) {
            if (a > b) return 1;
            else if (a == b) return 0;
            else return -1;
        }
    }
}
