using System.Collections.Generic;
using System.Diagnostics;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding
{
    public class BusCodingMessages
    {
        public enum BusCodingAssertMode
        {
            Quiet,
            Console,
            Log,
            Assert,
            MessageBox
        };

        private static readonly object MyLock;
        public static BusCodingAssertMode AssertMode { get; set; }

        private static readonly List<string> OutputMessages;

        /// <summary>
        /// Each read drains the store: copying and clearing under one lock hands every message to
        /// exactly one caller and loses none added concurrently.
        /// </summary>
        public static List<string> Messages
        {
            get
            {
                lock (MyLock)
                {
                    var result = new List<string>(OutputMessages);
                    OutputMessages.Clear();
                    return result;
                }
            }
        }

        static BusCodingMessages()
        {
            AssertMode = BusCodingAssertMode.Quiet;
            MyLock = new object();
            OutputMessages = new List<string>();
        }


        /// <summary>
        /// Debug.Assert only runs in DEBUG builds; otherwise this merely takes the lock.
        /// </summary>
        public static void Assert(bool condition, string message)
        {
            lock (MyLock)
            {
                Debug.Assert(condition, message);
            }
        }

        public static void WriteLine(string line)
        {
            lock (MyLock)
            {
            }
        }
    }
}
