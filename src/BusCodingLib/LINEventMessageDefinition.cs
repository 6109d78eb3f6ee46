/*
 * Builds a fixed frame description for LIN channel events: one byte naming the event and one byte
 * naming its detail, each with a text coding that maps raw values to labels. Both static
 * properties call create() first, so every read replaces the shared lpdu with a freshly built
 * frame before returning it.
 */
using torneTec.BusNavigator.Monitoring.DataService.Data;

namespace torneTec.BusCodingLib {
    /// <summary>
    /// Defines the LIN event message created by LINEvent2Message.
    /// </summary>
    public class LINEventMessageDefinition {
        private static IBusLPDU lpdu;

        public static string LINEventBusMessageName {
            get {
                create();
                return lpdu.LPDUName;
            }
        }

        public static IBusLPDU LINEventBusMessage {
            get {
                create();
                return lpdu;
            }
        }

        private static void create() {

            // Because this runs on every property read, two reads of LINEventBusMessage return
            // different instances with the same content.
            lpdu = new BusLPDU("LIN Event Frame", 2, null);

            // Bits 0 to 7 carry the event id. Only ids 1 to 5 get a label in the coding below.
            IBusSignal sig = lpdu.NewSignal("<Event>", "", 0, 8, CANSignalType.Intel_Standard);

            IBusCoding cod = sig.AddCoding("ChannelEventId Text Coding", BusCoding.BusCodingDataType.BYTE, 8, "");
            cod.AddText(0x1, "Wake up");
            cod.AddText(0x2, "Sleep");
            cod.AddText(0x3, "Header error");
            cod.AddText(0x4, "Bus error");
            cod.AddText(0x5, "System error");

            lpdu.AddSignal(sig);


            // Starts at bit 8, so the detail byte follows the event byte without overlapping it.
            // Its ids come in groups, such as 10 to 12 for header faults.
            IBusSignal sub = lpdu.NewSignal("<Event detail>", "", 8, 8, CANSignalType.Intel_Standard);


            cod = sub.AddCoding("ChannelEventSubId Text Coding", BusCoding.BusCodingDataType.BYTE, 8, "");
            cod.AddText(1, "Wake up signal received");
            cod.AddText(2, "Header received");
            cod.AddText(3, "Sleep command received");
            cod.AddText(4, "No bus activity");
            cod.AddText(5, "Forced by internal function call");
            cod.AddText(10, "Header sync field error");
            cod.AddText(11, "Header PID parity error");
            cod.AddText(12, "Header bit error");
            cod.AddText(20, "Extra bytes detected");
            cod.AddText(30, "Data lost");


            lpdu.AddSignal(sub);
        }
    }
}
