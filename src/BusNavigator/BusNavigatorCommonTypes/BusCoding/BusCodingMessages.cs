/*
 * Collects diagnostic text under one process-wide mode held in static state. Assert sends failed
 * checks through WriteLine, which prints, buffers or drops the line depending on AssertMode.
 * Buffered lines stay until Messages is read. The lock guards the shared buffer.
 */
using System;
using System.Collections.Generic;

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

        public static List<string> Messages
        {
            get
            {
                // Reading drains the buffer: a copy is returned and the list is cleared, so a
                // second read in a row gets an empty list.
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
            // Starting in Quiet means nothing is printed or stored until a caller changes
            // AssertMode.
            AssertMode = BusCodingAssertMode.Quiet;
            MyLock = new object();
            OutputMessages = new List<string>();
        }


        /// <summary>
        /// A failed condition goes to WriteLine; in AssertMode.Assert it then throws.
        /// </summary>
        public static void Assert(bool condition, string message = null)
        {
            if (condition)
            {
                return;
            }
            string line = "Assert failed: " + message;
            WriteLine(line);
            // The line is written before the throw, so in Assert mode the message is also buffered
            // before the exception reaches the caller.
            if (AssertMode == BusCodingAssertMode.Assert)
            {
                throw new InvalidOperationException(line);
            }
        }

        /// <summary>
        /// Quiet drops the line, Console prints it, the other modes record it into Messages.
        /// </summary>
        public static void WriteLine(string line)
        {
            // Console output is also taken under the lock, so lines from different threads are not
            // interleaved.
            lock (MyLock)
            {
                if (AssertMode == BusCodingAssertMode.Console)
                {
                    Console.WriteLine(line);
                }
                else if (AssertMode != BusCodingAssertMode.Quiet)
                {
                    OutputMessages.Add(line);
                }
            }
        }
    }
}
