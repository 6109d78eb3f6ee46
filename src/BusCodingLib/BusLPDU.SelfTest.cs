/*
 * Runs a built-in self test of bus message coding and needs no input. Message definitions are
 * built in code: each signal gets a start bit, a length, a coding with factor and offset, and
 * optional value texts, and two dictionaries keyed by signal name get one expected value per
 * signal. Each message decodes a fixed payload, re-encodes it into a zero-filled array of the same
 * length, asserts that both arrays match, and passes its signals and dictionaries to
 * SelfTestChecker. A last part runs the overlap check for each multiplexor value and feeds
 * payloads of the wrong size, with the global assert mode switched for the run.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
namespace torneTec.BusCodingLib
{
    using torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding;

    public partial class BusLPDU : IBusLPDU
    {
        /// <summary>
        /// Static, takes no arguments and returns nothing, so results show up only through
        /// BusCodingMessages.Assert and through whatever SelfTestChecker and HasOverlappingBits do
        /// with their input. AssertMode is set through the type name, so the switch below applies
        /// to the whole process: any other code that asserts while this runs also gets the
        /// MessageBox mode. No two blocks share a message object, and each one builds and fills its
        /// own BusLPDU before reading. A block can therefore be moved or deleted as long as the
        /// scratch variables are reassigned before use.
        /// </summary>
        public static void SelfTest()
        {
            // Saved before anything else so that the last statement can give the caller back
            // exactly the mode it had. The local is read in no other place.
            BusCodingMessages.BusCodingAssertMode assertModeBak = BusCodingMessages.AssertMode;
            // From here on every assertion runs under the MessageBox mode, whatever the caller had
            // set. That includes the round-trip check after each message.
            BusCodingMessages.AssertMode = BusCodingMessages.BusCodingAssertMode.MessageBox;

            #region examples from "Informationsblatt Busprogrammierung V3.0 (deutsch)"
            // Expected values per signal name for the first message. Dictionary.Add throws
            // ArgumentException on a repeated key, so two signals added in the same block may not
            // share a name even if they sit at different bit positions. This method only passes
            // the dictionaries on and never reads them itself.
            Dictionary<string, object> defaultValues = new Dictionary<string, object>();
            // Filled in step with defaultValues: every signal statement adds the same name to
            // both, so the two key sets stay the same. In the pairs given here the second value
            // equals the first times the factor plus the offset. For example, the 5-bit signal
            // with factor 5 and offset 15 gets 0 and 15, because 0 × 5 + 15 = 15.
            Dictionary<string, object> lastValues = new Dictionary<string, object>();

            // Scratch reference that each NewSignal call overwrites. After AddSignal has received
            // the signal, the next statement simply reuses the variable for the next one.
            IBusSignal sig = null;
            // Holds the object returned by the second AddCoding call on the current signal, and
            // only that object gets the AddText calls. So where the value texts end up depends on
            // what AddCoding returns for a signal name it has already been given.
            IBusCoding coding = null;
            // Seven-byte message created with no signals. The explicit (IBusSignal[]) cast gives
            // the null the signal-array parameter type, and signals are attached one by one
            // afterwards. The payload decoded below must also be seven bytes long.
            IBusLPDU mplp = new BusLPDU("Msg0x020", 7, (IBusSignal[])null);
            // Every signal statement has the same shape. NewSignal sets start bit and length,
            // AddCoding chained with AddFactorOffset sets the scaling, and AddSignal attaches the
            // signal. Then each dictionary gets one entry, and a second AddCoding with the same
            // arguments returns the coding that receives the texts. Here AddText uses raw codes
            // 31, 30 and 29, the three highest a 5-bit field can hold, since 2^5 − 1 = 31.
            sig = mplp.NewSignal("IntelUnsigned5Bit", dstart: 3, length: 5); sig.AddCoding("IntelUnsigned5Bit", 0, 5).AddFactorOffset(5, 15); mplp.AddSignal(sig); defaultValues.Add("IntelUnsigned5Bit", 0); lastValues.Add("IntelUnsigned5Bit", 15); coding = sig.AddCoding("IntelUnsigned5Bit", 0, 5); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            // The Motorola signals pass CANSignalType.Motorola_Forward_LSB. The Intel signals in
            // this message leave type out and take NewSignal's default. A 2-bit field has 2^2 = 4
            // raw codes and AddText labels all four, 3 down to 0, so every value this signal can
            // carry has a text.
            sig = mplp.NewSignal("MotorolaUnsigned2Bit", dstart: 54, length: 2, type: CANSignalType.Motorola_Forward_LSB); sig.AddCoding("MotorolaUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); mplp.AddSignal(sig); defaultValues.Add("MotorolaUnsigned2Bit", 0); lastValues.Add("MotorolaUnsigned2Bit", -1); coding = sig.AddCoding("MotorolaUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            // A 29-bit signal with factor 1, offset 0 and no texts. No second AddCoding follows,
            // so the coding variable still refers to the previous signal's coding. The lengths in
            // this message add up to 5 + 2 + 29 + 7 + 7 + 4 = 54 bits, two fewer than the 7 × 8 =
            // 56 the message holds.
            sig = mplp.NewSignal("MotorolaSigned29Bit", dstart: 33, length: 29, type: CANSignalType.Motorola_Forward_LSB); sig.AddCoding("MotorolaSigned29Bit", 1, 29).AddFactorOffset(1, 0); mplp.AddSignal(sig); defaultValues.Add("MotorolaSigned29Bit", 0); lastValues.Add("MotorolaSigned29Bit", 0);
            // A factor of −1 with offset 15 turns the scale around, and the expected pair follows
            // 15 × (−1) + 15 = 0. The texts are on 127 and 126, the two highest codes of a 7-bit
            // field (2^7 − 1 = 127).
            sig = mplp.NewSignal("IntelUnsigned7Bit", dstart: 40, length: 7); sig.AddCoding("IntelUnsigned7Bit", 0, 7).AddFactorOffset(-1, 15); mplp.AddSignal(sig); defaultValues.Add("IntelUnsigned7Bit", 15); lastValues.Add("IntelUnsigned7Bit", 0); coding = sig.AddCoding("IntelUnsigned7Bit", 0, 7); coding.AddText(127, "Value127"); coding.AddText(126, "Value126");
            // Non-integer factor: 13 × (−1.2) + 15 = −0.6. The two dictionary entries box
            // different types, 13 as Int32 and −0.6 as Double, so whatever compares them must
            // handle mixed numeric types. The texts are on 63 and 62, and 63 = 2^6 − 1 is the
            // largest positive value of a 7-bit two's-complement field.
            sig = mplp.NewSignal("IntelSigned7Bit", dstart: 47, length: 7); sig.AddCoding("IntelSigned7Bit", 1, 7).AddFactorOffset(-1.2, 15); mplp.AddSignal(sig); defaultValues.Add("IntelSigned7Bit", 13); lastValues.Add("IntelSigned7Bit", -0.6); coding = sig.AddCoding("IntelSigned7Bit", 1, 7); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            // Factor 3 and offset −15 give the expected pair through 5 × 3 − 15 = 0. The texts
            // cover 15 down to 12, the four highest of the 2^4 = 16 codes a 4-bit field can hold.
            sig = mplp.NewSignal("MotorolaUnsigned4Bit", dstart: 15, length: 4, type: CANSignalType.Motorola_Forward_LSB); sig.AddCoding("MotorolaUnsigned4Bit", 0, 4).AddFactorOffset(3, -15); mplp.AddSignal(sig); defaultValues.Add("MotorolaUnsigned4Bit", 5); lastValues.Add("MotorolaUnsigned4Bit", 0); coding = sig.AddCoding("MotorolaUnsigned4Bit", 0, 4); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            // Seven input bytes, the same count as the message length given to the constructor.
            // Every round-trip block in this method keeps these two lengths equal.
            byte[] payload = new byte[] { 0x02, 0x80, 0x00, 0x00, 0x00, 0x8F, 0x06 };
            // Decoding comes first because both the write and SelfTestChecker work from the state
            // it leaves in the message's signals, not from the array.
            mplp.ReadFromPayload(payload);
            // New C# arrays start zero-filled, so any bit WriteToPayload does not set stays 0. The
            // comparison below passes only if the input also has 0 wherever the write produces no
            // 1.
            byte[] writePayload = new byte[payload.Length];
            // Encodes from the signal values just decoded. The original payload array is not used
            // for this step.
            mplp.WriteToPayload(writePayload);
            // The round trip must be byte-exact: any difference raises the 'Read/Write
            // differences...' assertion under the MessageBox mode chosen at the start.
            BusCodingMessages.Assert(equalByteArray(payload, writePayload), "Read/Write differences...");
            // Runs after the compare, so the signals it receives still hold the values decoded
            // from payload. They are checked against the same two dictionaries filled above.
            SelfTestChecker(mplp.GetAllSignals(), defaultValues, lastValues);
            #endregion

            #region own examples
            // Scratch reference for all the own-example blocks. Each block reassigns it with
            // NewSignal before use, so no signal carries over from one message to the next.
            IBusSignal dataSig = null;
            // Each later block replaces both dictionaries with new instances before it adds
            // anything. That is why names such as IntelUnsigned3Bit can appear again in later
            // blocks without hitting Dictionary.Add's duplicate-key exception.
            Dictionary<string, object> defaultValuesDataSig = new Dictionary<string, object>();
            // Partner of the defaults dictionary, filled name for name alongside it in every
            // block.
            Dictionary<string, object> lastValuesDataSig = new Dictionary<string, object>();
            // Eight-byte message that holds a single signal covering all of it.
            IBusLPDU dataMplp = new BusLPDU("Msg0x024", 8, (IBusSignal[])null);
            // Starts at 0 with length 64 = 8 bytes × 8 bits, so every bit of the message belongs
            // to this one signal. Its coding passes 3 as the second AddCoding argument, which is
            // also what the other Double-named signal further down uses.
            dataSig = dataMplp.NewSignal("IntelDoubleSignal", dstart: 0, length: 64); dataSig.AddCoding("IntelDoubleSignal", 3, 64).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelDoubleSignal", 0); lastValuesDataSig.Add("IntelDoubleSignal", 0);
            {
                // The surrounding braces give dataPayload and dataWritePayload block scope, so
                // each later block can declare arrays with the same names. With an all-zero input,
                // the compare passes only if re-encoding the value read from zeros sets no bit.
                byte[] dataPayload = new byte[8] { 0, 0, 0, 0, 0, 0, 0, 0 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                // Same zero-filled buffer pattern as the first message. Because the single signal
                // covers all 64 positions, every bit of the output comes from re-encoding.
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                // Checks the single signal against the pair 0 and 0, which fits factor 1 and
                // offset 0: 0 × 1 + 0 = 0.
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            // Resets both expectation dictionaries for the next message. Keeping the old instances
            // would make the first repeated signal name throw in Dictionary.Add.
            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes with ten signals whose lengths add up to 29 + 4 + 5 + 5 + 3 + 4 + 2 + 1
            // + 2 + 7 = 62, two short of the 64 available.
            dataMplp = new BusLPDU("Msg0x025", 8, (IBusSignal[])null);
            // Passes Intel_Standard explicitly, while other Intel signals in this method leave
            // type out. Between them the explicit value and NewSignal's default both get
            // exercised.
            dataSig = dataMplp.NewSignal("IntelSigned29Bit", dstart: 0, length: 29, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned29Bit", 1, 29).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned29Bit", 0); lastValuesDataSig.Add("IntelSigned29Bit", 0);
            // Texts on 7 and 6, where 7 = 2^3 − 1 is the largest positive value of a 4-bit
            // two's-complement field. The expected pair follows 5 × 3 − 15 = 0.
            dataSig = dataMplp.NewSignal("MotorolaSigned4Bit", dstart: 56, length: 4, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned4Bit", 1, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned4Bit", 5); lastValuesDataSig.Add("MotorolaSigned4Bit", 0); coding = dataSig.AddCoding("MotorolaSigned4Bit", 1, 4); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            // With factor 5 and offset 15 the pair is 29 and 160, since 29 × 5 + 15 = 160. The
            // code 29 also has a text on this signal.
            dataSig = dataMplp.NewSignal("MotorolaUnsigned5Bit", dstart: 61, length: 5, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned5Bit", 0, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned5Bit", 29); lastValuesDataSig.Add("MotorolaUnsigned5Bit", 160); coding = dataSig.AddCoding("MotorolaUnsigned5Bit", 0, 5); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            // A negative first value: −3 × 5 + 15 = 0. The texts run from 15 down to 12, and 15 =
            // 2^4 − 1 is the highest positive value of a 5-bit two's-complement field.
            dataSig = dataMplp.NewSignal("MotorolaSigned5Bit", dstart: 51, length: 5, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned5Bit", -3); lastValuesDataSig.Add("MotorolaSigned5Bit", 0); coding = dataSig.AddCoding("MotorolaSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            // A 3-bit unsigned field has 2^3 = 8 codes, and the texts mark the top two, 7 and 6.
            // The expected pair is 2 × 2 − 5 = −1.
            dataSig = dataMplp.NewSignal("MotorolaUnsigned3Bit", dstart: 45, length: 3, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned3Bit", 2); lastValuesDataSig.Add("MotorolaUnsigned3Bit", -1); coding = dataSig.AddCoding("MotorolaUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned4Bit", dstart: 34, length: 4, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned4Bit", 0, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned4Bit", 5); lastValuesDataSig.Add("MotorolaUnsigned4Bit", 0); coding = dataSig.AddCoding("MotorolaUnsigned4Bit", 0, 4); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            // Intel signal at 32 with length 2, between Motorola fields and using NewSignal's
            // default type. By dstart + length it ends before 34.
            dataSig = dataMplp.NewSignal("IntelUnsigned2Bit", dstart: 32, length: 2); dataSig.AddCoding("IntelUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned2Bit", 0); lastValuesDataSig.Add("IntelUnsigned2Bit", -1); coding = dataSig.AddCoding("IntelUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            // One-bit signal with factor 2 and offset 1: 0 × 2 + 1 = 1. It has no texts, so the
            // coding variable still refers to the previous signal's coding.
            dataSig = dataMplp.NewSignal("MotorolaSigned1Bit", dstart: 29, length: 1, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned1Bit", 0); lastValuesDataSig.Add("MotorolaSigned1Bit", 1);
            dataSig = dataMplp.NewSignal("MotorolaUnsigned2Bit", dstart: 30, length: 2, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned2Bit", 0); lastValuesDataSig.Add("MotorolaUnsigned2Bit", -1); coding = dataSig.AddCoding("MotorolaUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            // Same definition as the 7-bit signal in the first message, now starting at 38, so the
            // same coding is checked at a different position.
            dataSig = dataMplp.NewSignal("IntelSigned7Bit", dstart: 38, length: 7); dataSig.AddCoding("IntelSigned7Bit", 1, 7).AddFactorOffset(-1.2, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned7Bit", 13); lastValuesDataSig.Add("IntelSigned7Bit", -0.6); coding = dataSig.AddCoding("IntelSigned7Bit", 1, 7); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            {
                // Eight bytes to match the message length. As in every block, any bit here that
                // re-encoding does not set again makes the following assert fail.
                byte[] dataPayload = new byte[8] { 0, 0, 0, 0, 0x54, 0x43, 0xEB, 0xA5 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                // The list from GetAllSignals goes to SelfTestChecker with the two dictionaries. A
                // name that appears on only one side is left for that method to handle.
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes with sixteen signals. Using dstart + length, the Intel fields sit back
            // to back: 0 + 1 = 1, 1 + 2 = 3, 3 + 3 = 6, 6 + 1 = 7, then 8 + 4 = 12, 12 + 2 = 14,
            // 16 + 5 = 21, 21 + 3 = 24, 24 + 6 = 30 and 32 + 7 = 39.
            dataMplp = new BusLPDU("Msg0x028", 8, (IBusSignal[])null);
            // Signed one-bit signal at position 0 with factor 2 and offset 1, giving the pair 0
            // and 1. It has no texts, so no second AddCoding call is made.
            dataSig = dataMplp.NewSignal("IntelSigned1Bit", dstart: 0, length: 1, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned1Bit", 0); lastValuesDataSig.Add("IntelSigned1Bit", 1);
            // Two-bit signed field with texts on 1 and 0, where 1 = 2^1 − 1 is its largest
            // positive two's-complement value. The expected pair is 0 × 3 − 1 = −1.
            dataSig = dataMplp.NewSignal("IntelSigned2Bit", dstart: 1, length: 2, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned2Bit", 1, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned2Bit", 0); lastValuesDataSig.Add("IntelSigned2Bit", -1); coding = dataSig.AddCoding("IntelSigned2Bit", 1, 2); coding.AddText(1, "On"); coding.AddText(0, "Off");
            // Motorola 6-bit signed field at 58 with texts 31 to 29, where 31 = 2^5 − 1. The
            // expected pair follows −5 × 3 + 15 = 0.
            dataSig = dataMplp.NewSignal("MotorolaSigned6Bit", dstart: 58, length: 6, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned6Bit", 1, 6).AddFactorOffset(3, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned6Bit", -5); lastValuesDataSig.Add("MotorolaSigned6Bit", 0); coding = dataSig.AddCoding("MotorolaSigned6Bit", 1, 6); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            // Texts cover 3 down to 0, the non-negative half of a 3-bit two's-complement range,
            // whose top is 2^2 − 1 = 3.
            dataSig = dataMplp.NewSignal("IntelSigned3Bit", dstart: 3, length: 3, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned3Bit", 2); lastValuesDataSig.Add("IntelSigned3Bit", -1); coding = dataSig.AddCoding("IntelSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelUnsigned1Bit", dstart: 6, length: 1); dataSig.AddCoding("IntelUnsigned1Bit", 0, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned1Bit", 0); lastValuesDataSig.Add("IntelUnsigned1Bit", 1); coding = dataSig.AddCoding("IntelUnsigned1Bit", 0, 1); coding.AddText(1, "On"); coding.AddText(0, "Off");
            // This Intel signal leaves type out while its neighbours pass Intel_Standard, so one
            // message mixes the explicit and the default form.
            dataSig = dataMplp.NewSignal("IntelSigned4Bit", dstart: 8, length: 4); dataSig.AddCoding("IntelSigned4Bit", 1, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned4Bit", 5); lastValuesDataSig.Add("IntelSigned4Bit", 0); coding = dataSig.AddCoding("IntelSigned4Bit", 1, 4); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("MotorolaSigned5Bit", dstart: 51, length: 5, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned5Bit", -3); lastValuesDataSig.Add("MotorolaSigned5Bit", 0); coding = dataSig.AddCoding("MotorolaSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("IntelUnsigned2Bit", dstart: 12, length: 2); dataSig.AddCoding("IntelUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned2Bit", 0); lastValuesDataSig.Add("IntelUnsigned2Bit", -1); coding = dataSig.AddCoding("IntelUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            // Five-bit signed field at 16 with texts 15 to 12, and −3 × 5 + 15 = 0 for the
            // expected pair.
            dataSig = dataMplp.NewSignal("IntelSigned5Bit", dstart: 16, length: 5); dataSig.AddCoding("IntelSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned5Bit", -3); lastValuesDataSig.Add("IntelSigned5Bit", 0); coding = dataSig.AddCoding("IntelSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("MotorolaSigned4Bit", dstart: 41, length: 4, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned4Bit", 1, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned4Bit", 5); lastValuesDataSig.Add("MotorolaSigned4Bit", 0); coding = dataSig.AddCoding("MotorolaSigned4Bit", 1, 4); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("IntelUnsigned3Bit", dstart: 21, length: 3); dataSig.AddCoding("IntelUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned3Bit", 2); lastValuesDataSig.Add("IntelUnsigned3Bit", -1); coding = dataSig.AddCoding("IntelUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("MotorolaSigned3Bit", dstart: 45, length: 3, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned3Bit", 2); lastValuesDataSig.Add("MotorolaSigned3Bit", -1); coding = dataSig.AddCoding("MotorolaSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            // Six-bit signed field starting at 24, and −5 × 3 + 15 = 0 for its pair. By dstart +
            // length it ends before 30, leaving positions 30 and 31 to the Motorola fields or to
            // nothing.
            dataSig = dataMplp.NewSignal("IntelSigned6Bit", dstart: 24, length: 6); dataSig.AddCoding("IntelSigned6Bit", 1, 6).AddFactorOffset(3, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned6Bit", -5); lastValuesDataSig.Add("IntelSigned6Bit", 0); coding = dataSig.AddCoding("IntelSigned6Bit", 1, 6); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            dataSig = dataMplp.NewSignal("IntelSigned7Bit", dstart: 32, length: 7); dataSig.AddCoding("IntelSigned7Bit", 1, 7).AddFactorOffset(-1.2, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned7Bit", 13); lastValuesDataSig.Add("IntelSigned7Bit", -0.6); coding = dataSig.AddCoding("IntelSigned7Bit", 1, 7); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            dataSig = dataMplp.NewSignal("MotorolaSigned2Bit", dstart: 14, length: 2, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned2Bit", 1, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned2Bit", 0); lastValuesDataSig.Add("MotorolaSigned2Bit", -1); coding = dataSig.AddCoding("MotorolaSigned2Bit", 1, 2); coding.AddText(1, "On"); coding.AddText(0, "Off");
            // Motorola one-bit signal at 7, the last position of byte 0 at eight positions per
            // byte. Its pair 0 and 1 matches factor 2 and offset 1.
            dataSig = dataMplp.NewSignal("MotorolaSigned1Bit", dstart: 7, length: 1, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned1Bit", 0); lastValuesDataSig.Add("MotorolaSigned1Bit", 1);
            {
                // Eight bytes matching the message length. These bytes are what the sixteen fields
                // above decode from and must re-encode to.
                byte[] dataPayload = new byte[8] { 0x10, 0x05, 0x5D, 0x3B, 0x0D, 0x4A, 0xE8, 0xEC };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                // The sixteen decoded signals are checked against sixteen names in each
                // dictionary.
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes with only three signals, so most positions belong to no signal. By
            // dstart + length the first Intel field ends at 0 + 3 = 3 and the next starts at 6,
            // leaving positions 3 to 5 unassigned between them.
            dataMplp = new BusLPDU("Msg_Luecke1", 8, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelUnsigned3Bit", dstart: 0, length: 3); dataSig.AddCoding("IntelUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned3Bit", 2); lastValuesDataSig.Add("IntelUnsigned3Bit", -1); coding = dataSig.AddCoding("IntelUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            // Fifteen-bit Motorola field starting at 58 with no texts, so the coding variable
            // keeps the object from the previous signal.
            dataSig = dataMplp.NewSignal("MotorolaUnsigned15Bit", dstart: 58, length: 15, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned15Bit", 0, 15).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned15Bit", 0); lastValuesDataSig.Add("MotorolaUnsigned15Bit", 0);
            // Starts at 6 with length 3, so it reaches position 8. At eight positions per byte it
            // runs from byte 0 (6 / 8 = 0) into byte 1 (8 / 8 = 1), which tests a field crossing a
            // byte boundary.
            dataSig = dataMplp.NewSignal("IntelSigned3Bit", dstart: 6, length: 3); dataSig.AddCoding("IntelSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned3Bit", 2); lastValuesDataSig.Add("IntelSigned3Bit", -1); coding = dataSig.AddCoding("IntelSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            {
                // Few signals cover this message, so any set input bit outside the three fields
                // would not come back from the zero-filled write buffer. Such a bit would fail the
                // assert.
                byte[] dataPayload = new byte[8] { 0x82, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Three signals at the two ends of the message: two Motorola fields near the top
            // positions and one long Intel field near the start.
            dataMplp = new BusLPDU("Msg_Luecke2", 8, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("MotorolaUnsigned3Bit", dstart: 56, length: 3, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned3Bit", 2); lastValuesDataSig.Add("MotorolaUnsigned3Bit", -1); coding = dataSig.AddCoding("MotorolaUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            // Starts at 2 with length 15, so by dstart + length it ends before 17 and touches
            // bytes 0, 1 and 2 (2 / 8 = 0, 16 / 8 = 2).
            dataSig = dataMplp.NewSignal("IntelSigned15Bit", dstart: 2, length: 15); dataSig.AddCoding("IntelSigned15Bit", 1, 15).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned15Bit", 0); lastValuesDataSig.Add("IntelSigned15Bit", 0);
            // Four-bit Motorola signed field starting at 62, the second-to-last position of a
            // 64-position message.
            dataSig = dataMplp.NewSignal("MotorolaSigned4Bit", dstart: 62, length: 4, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned4Bit", 1, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned4Bit", 5); lastValuesDataSig.Add("MotorolaSigned4Bit", 0); coding = dataSig.AddCoding("MotorolaSigned4Bit", 1, 4); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            {
                // Eight bytes for the three sparse fields. Positions outside them must be 0 for
                // the byte-exact compare to pass.
                byte[] dataPayload = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x01, 0x42 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Four signals, two Intel and two Motorola, spread across the message with wide
            // unassigned stretches between them.
            dataMplp = new BusLPDU("Msg_Luecke3", 8, (IBusSignal[])null);
            // Two-bit Motorola signed field at 57 with no texts. The expected pair 0 and −1 fits
            // factor 3 and offset −1.
            dataSig = dataMplp.NewSignal("MotorolaSigned2Bit", dstart: 57, length: 2, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned2Bit", 1, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned2Bit", 0); lastValuesDataSig.Add("MotorolaSigned2Bit", -1);
            // Starts at 14 with length 3: 14 / 8 = 1 and 16 / 8 = 2, so this field crosses from
            // byte 1 into byte 2.
            dataSig = dataMplp.NewSignal("IntelSigned3Bit", dstart: 14, length: 3); dataSig.AddCoding("IntelSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned3Bit", 2); lastValuesDataSig.Add("IntelSigned3Bit", -1); coding = dataSig.AddCoding("IntelSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned2Bit", dstart: 33, length: 2, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned2Bit", 0); lastValuesDataSig.Add("MotorolaUnsigned2Bit", -1); coding = dataSig.AddCoding("MotorolaUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            // Starts at 44 and ends before 47, all inside byte 5 (40 to 47), so it needs no byte
            // crossing.
            dataSig = dataMplp.NewSignal("IntelUnsigned3Bit", dstart: 44, length: 3); dataSig.AddCoding("IntelUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned3Bit", 2); lastValuesDataSig.Add("IntelUnsigned3Bit", -1); coding = dataSig.AddCoding("IntelUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            {
                // Eight bytes for a layout with four fields. As before, the write buffer starts at
                // zero, so uncovered positions must also be zero here.
                byte[] dataPayload = new byte[8] { 0x00, 0x80, 0x00, 0x00, 0x00, 0x20, 0x00, 0x00 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Only two signals, both Intel and both crossing a byte boundary.
            dataMplp = new BusLPDU("Msg_Luecke4", 8, (IBusSignal[])null);
            // Positions 6 to 8: 6 / 8 = 0 and 8 / 8 = 1, so the field spans bytes 0 and 1.
            dataSig = dataMplp.NewSignal("IntelUnsigned3Bit", dstart: 6, length: 3); dataSig.AddCoding("IntelUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned3Bit", 2); lastValuesDataSig.Add("IntelUnsigned3Bit", -1); coding = dataSig.AddCoding("IntelUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            // Positions 54 to 56: 54 / 8 = 6 and 56 / 8 = 7, so this field crosses into the last
            // byte.
            dataSig = dataMplp.NewSignal("IntelSigned3Bit", dstart: 54, length: 3); dataSig.AddCoding("IntelSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned3Bit", 2); lastValuesDataSig.Add("IntelSigned3Bit", -1); coding = dataSig.AddCoding("IntelSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            {
                // Eight bytes for two small fields. Every other position has to be 0 for the round
                // trip to match.
                byte[] dataPayload = new byte[8] { 0x80, 0x00, 0x00, 0x00, 0x00, 0x00, 0x80, 0x00 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes with fifteen signals. The Intel fields are packed by dstart + length: 0
            // + 1 = 1, 1 + 3 = 4, 4 + 4 = 8, 8 + 5 = 13, 13 + 1 = 14, 14 + 2 = 16, 16 + 6 = 22, 24
            // + 7 = 31, 32 + 8 = 40, 40 + 3 = 43, 43 + 4 = 47, 48 + 5 = 53 and 56 + 6 = 62.
            dataMplp = new BusLPDU("Msg0xB4", 8, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelSigned1Bit", dstart: 0, length: 1, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned1Bit", 0); lastValuesDataSig.Add("IntelSigned1Bit", 1);
            dataSig = dataMplp.NewSignal("IntelSigned3Bit", dstart: 1, length: 3, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned3Bit", 2); lastValuesDataSig.Add("IntelSigned3Bit", -1); coding = dataSig.AddCoding("IntelSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelSigned4Bit", dstart: 4, length: 4, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned4Bit", 1, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned4Bit", 5); lastValuesDataSig.Add("IntelSigned4Bit", 0); coding = dataSig.AddCoding("IntelSigned4Bit", 1, 4); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("IntelSigned5Bit", dstart: 8, length: 5, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned5Bit", -3); lastValuesDataSig.Add("IntelSigned5Bit", 0); coding = dataSig.AddCoding("IntelSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("IntelUnsigned1Bit", dstart: 13, length: 1, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned1Bit", 0, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned1Bit", 0); lastValuesDataSig.Add("IntelUnsigned1Bit", 1); coding = dataSig.AddCoding("IntelUnsigned1Bit", 0, 1); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelUnsigned2Bit", dstart: 14, length: 2, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned2Bit", 0); lastValuesDataSig.Add("IntelUnsigned2Bit", -1); coding = dataSig.AddCoding("IntelUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            // Motorola field placed at 54 among the Intel fields. Where the Intel fields leave
            // gaps, it and the 1-bit Motorola signal at 23 fill positions.
            dataSig = dataMplp.NewSignal("MotorolaSigned2Bit", dstart: 54, length: 2, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned2Bit", 1, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned2Bit", 0); lastValuesDataSig.Add("MotorolaSigned2Bit", -1); coding = dataSig.AddCoding("MotorolaSigned2Bit", 1, 2); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelSigned6Bit", dstart: 16, length: 6, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned6Bit", 1, 6).AddFactorOffset(3, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned6Bit", -5); lastValuesDataSig.Add("IntelSigned6Bit", 0); coding = dataSig.AddCoding("IntelSigned6Bit", 1, 6); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            dataSig = dataMplp.NewSignal("IntelSigned7Bit", dstart: 24, length: 7, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned7Bit", 1, 7).AddFactorOffset(-1.2, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned7Bit", 13); lastValuesDataSig.Add("IntelSigned7Bit", -0.6); coding = dataSig.AddCoding("IntelSigned7Bit", 1, 7); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            // Eight-bit signed field with texts 127 and 126, where 127 = 2^7 − 1 is the largest
            // positive two's-complement value of 8 bits. The expected pair follows 6 × 2 − 12 = 0.
            dataSig = dataMplp.NewSignal("IntelSigned8Bit", dstart: 32, length: 8, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned8Bit", 1, 8).AddFactorOffset(2, -12); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned8Bit", 6); lastValuesDataSig.Add("IntelSigned8Bit", 0); coding = dataSig.AddCoding("IntelSigned8Bit", 1, 8); coding.AddText(127, "Value127"); coding.AddText(126, "Value126");
            dataSig = dataMplp.NewSignal("IntelUnsigned3Bit", dstart: 40, length: 3, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned3Bit", 2); lastValuesDataSig.Add("IntelUnsigned3Bit", -1); coding = dataSig.AddCoding("IntelUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("IntelUnsigned4Bit", dstart: 43, length: 4, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned4Bit", 0, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned4Bit", 5); lastValuesDataSig.Add("IntelUnsigned4Bit", 0); coding = dataSig.AddCoding("IntelUnsigned4Bit", 0, 4); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("MotorolaSigned1Bit", dstart: 23, length: 1, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned1Bit", 0); lastValuesDataSig.Add("MotorolaSigned1Bit", 1);
            // This block gives IntelUnsigned5Bit the pair 0 and 15, while other blocks use 29 and
            // 160. Both fit factor 5 and offset 15: 0 × 5 + 15 = 15 and 29 × 5 + 15 = 160.
            dataSig = dataMplp.NewSignal("IntelUnsigned5Bit", dstart: 48, length: 5, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned5Bit", 0, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned5Bit", 0); lastValuesDataSig.Add("IntelUnsigned5Bit", 15); coding = dataSig.AddCoding("IntelUnsigned5Bit", 0, 5); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            // Six-bit unsigned field with texts 63 and 62, where 63 = 2^6 − 1 is its highest code.
            // The expected pair is 59 × 3 + 15 = 192.
            dataSig = dataMplp.NewSignal("IntelUnsigned6Bit", dstart: 56, length: 6, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned6Bit", 0, 6).AddFactorOffset(3, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned6Bit", 59); lastValuesDataSig.Add("IntelUnsigned6Bit", 192); coding = dataSig.AddCoding("IntelUnsigned6Bit", 0, 6); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            {
                // Eight bytes for the fifteen fields defined above.
                byte[] dataPayload = new byte[8] { 0x54, 0x1D, 0x3B, 0x0D, 0x06, 0x2A, 0x00, 0x3B };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                // Fifteen names in each dictionary, one per signal returned by GetAllSignals.
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Four-byte message of 32 positions. Its six signals have lengths 7 + 3 + 6 + 7 + 4 +
            // 3 = 30.
            dataMplp = new BusLPDU("Msg0xB6", 4, (IBusSignal[])null);
            // Starts at 1 with length 7, ending before 8, so it fills byte 0 except position 0.
            dataSig = dataMplp.NewSignal("IntelSigned7Bit", dstart: 1, length: 7, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned7Bit", 1, 7).AddFactorOffset(-1.2, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned7Bit", 13); lastValuesDataSig.Add("IntelSigned7Bit", -0.6); coding = dataSig.AddCoding("IntelSigned7Bit", 1, 7); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            dataSig = dataMplp.NewSignal("MotorolaSigned3Bit", dstart: 21, length: 3, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned3Bit", 2); lastValuesDataSig.Add("MotorolaSigned3Bit", -1); coding = dataSig.AddCoding("MotorolaSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            // Starts at 15 and ends before 21: 15 / 8 = 1 and 20 / 8 = 2, so it crosses from byte
            // 1 into byte 2.
            dataSig = dataMplp.NewSignal("IntelUnsigned6Bit", dstart: 15, length: 6, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned6Bit", 0, 6).AddFactorOffset(3, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned6Bit", 59); lastValuesDataSig.Add("IntelUnsigned6Bit", 192); coding = dataSig.AddCoding("IntelUnsigned6Bit", 0, 6); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            // Seven-bit Motorola unsigned field at 8 with factor −1: 15 × (−1) + 15 = 0. Its texts
            // 127 and 126 are the top codes of 7 bits.
            dataSig = dataMplp.NewSignal("MotorolaUnsigned7Bit", dstart: 8, length: 7, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned7Bit", 0, 7).AddFactorOffset(-1, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned7Bit", 15); lastValuesDataSig.Add("MotorolaUnsigned7Bit", 0); coding = dataSig.AddCoding("MotorolaUnsigned7Bit", 0, 7); coding.AddText(127, "Value127"); coding.AddText(126, "Value126");
            dataSig = dataMplp.NewSignal("IntelSigned4Bit", dstart: 24, length: 4, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned4Bit", 1, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned4Bit", 5); lastValuesDataSig.Add("IntelSigned4Bit", 0); coding = dataSig.AddCoding("IntelSigned4Bit", 1, 4); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            // 28 + 3 = 31, so this field ends one position short of the message's 32.
            dataSig = dataMplp.NewSignal("IntelUnsigned3Bit", dstart: 28, length: 3, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned3Bit", 2); lastValuesDataSig.Add("IntelUnsigned3Bit", -1); coding = dataSig.AddCoding("IntelUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            {
                // Four bytes, matching the short message length.
                byte[] dataPayload = new byte[4] { 0x1A, 0x8F, 0x5D, 0x25 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes with fifteen signals, two Intel and thirteen Motorola, which checks a
            // layout driven mostly by the Motorola type.
            dataMplp = new BusLPDU("Msg0xB8", 8, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelUnsigned1Bit", dstart: 0, length: 1, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned1Bit", 0, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned1Bit", 0); lastValuesDataSig.Add("IntelUnsigned1Bit", 1); coding = dataSig.AddCoding("IntelUnsigned1Bit", 0, 1); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned5Bit", dstart: 59, length: 5, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned5Bit", 0, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned5Bit", 29); lastValuesDataSig.Add("MotorolaUnsigned5Bit", 160); coding = dataSig.AddCoding("MotorolaUnsigned5Bit", 0, 5); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            // Intel signal that leaves type out and takes NewSignal's default, starting at 8 with
            // length 2.
            dataSig = dataMplp.NewSignal("IntelSigned2Bit", dstart: 8, length: 2); dataSig.AddCoding("IntelSigned2Bit", 1, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned2Bit", 0); lastValuesDataSig.Add("IntelSigned2Bit", -1); coding = dataSig.AddCoding("IntelSigned2Bit", 1, 2); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned4Bit", dstart: 52, length: 4, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned4Bit", 0, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned4Bit", 5); lastValuesDataSig.Add("MotorolaUnsigned4Bit", 0); coding = dataSig.AddCoding("MotorolaUnsigned4Bit", 0, 4); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            // Eight-bit Motorola signed field at 40. It has the same factor and offset as the
            // Intel 8-bit one, 6 × 2 − 12 = 0, and the same texts 127 and 126.
            dataSig = dataMplp.NewSignal("MotorolaSigned8Bit", dstart: 40, length: 8, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned8Bit", 1, 8).AddFactorOffset(2, -12); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned8Bit", 6); lastValuesDataSig.Add("MotorolaSigned8Bit", 0); coding = dataSig.AddCoding("MotorolaSigned8Bit", 1, 8); coding.AddText(127, "Value127"); coding.AddText(126, "Value126");
            // Motorola 7-bit signed field with factor −1 and offset 15: 15 × (−1) + 15 = 0. Its
            // texts sit on 63 = 2^6 − 1 and 62.
            dataSig = dataMplp.NewSignal("MotorolaSigned7Bit", dstart: 33, length: 7, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned7Bit", 1, 7).AddFactorOffset(-1, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned7Bit", 15); lastValuesDataSig.Add("MotorolaSigned7Bit", 0); coding = dataSig.AddCoding("MotorolaSigned7Bit", 1, 7); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            dataSig = dataMplp.NewSignal("MotorolaSigned6Bit", dstart: 26, length: 6, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned6Bit", 1, 6).AddFactorOffset(3, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned6Bit", -5); lastValuesDataSig.Add("MotorolaSigned6Bit", 0); coding = dataSig.AddCoding("MotorolaSigned6Bit", 1, 6); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned3Bit", dstart: 16, length: 3, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned3Bit", 2); lastValuesDataSig.Add("MotorolaUnsigned3Bit", -1); coding = dataSig.AddCoding("MotorolaUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("MotorolaSigned5Bit", dstart: 19, length: 5, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned5Bit", -3); lastValuesDataSig.Add("MotorolaSigned5Bit", 0); coding = dataSig.AddCoding("MotorolaSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned2Bit", dstart: 10, length: 2, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned2Bit", 0); lastValuesDataSig.Add("MotorolaUnsigned2Bit", -1); coding = dataSig.AddCoding("MotorolaUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaSigned4Bit", dstart: 12, length: 4, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned4Bit", 1, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned4Bit", 5); lastValuesDataSig.Add("MotorolaSigned4Bit", 0); coding = dataSig.AddCoding("MotorolaSigned4Bit", 1, 4); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            // One-bit Motorola unsigned field with texts on both of its codes, 1 and 0, so each
            // value it can carry is labelled.
            dataSig = dataMplp.NewSignal("MotorolaUnsigned1Bit", dstart: 1, length: 1, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned1Bit", 0, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned1Bit", 0); lastValuesDataSig.Add("MotorolaUnsigned1Bit", 1); coding = dataSig.AddCoding("MotorolaUnsigned1Bit", 0, 1); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaSigned3Bit", dstart: 2, length: 3, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned3Bit", 2); lastValuesDataSig.Add("MotorolaSigned3Bit", -1); coding = dataSig.AddCoding("MotorolaSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaSigned2Bit", dstart: 5, length: 2, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned2Bit", 1, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned2Bit", 0); lastValuesDataSig.Add("MotorolaSigned2Bit", -1); coding = dataSig.AddCoding("MotorolaSigned2Bit", 1, 2); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaSigned1Bit", dstart: 7, length: 1, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned1Bit", 0); lastValuesDataSig.Add("MotorolaSigned1Bit", 1);
            {
                // Eight bytes for the mainly Motorola layout above.
                byte[] dataPayload = new byte[8] { 0x08, 0x50, 0xEA, 0xEC, 0x1E, 0x06, 0x50, 0xE8 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Five bytes = 40 positions, and the lengths 32 + 3 + 3 + 2 add up to exactly 40. If
            // the fields do not overlap, every position of the message is covered.
            dataMplp = new BusLPDU("Msg0x180", 5, (IBusSignal[])null);
            // Starts at 0 with length 32, which takes the first four bytes (32 / 8 = 4). The
            // second AddCoding argument is 2, as for the other Float-named signals.
            dataSig = dataMplp.NewSignal("IntelFloatSignal", dstart: 0, length: 32); dataSig.AddCoding("IntelFloatSignal", 2, 32).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelFloatSignal", 0); lastValuesDataSig.Add("IntelFloatSignal", 0);
            dataSig = dataMplp.NewSignal("MotorolaSigned3Bit", dstart: 34, length: 3, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned3Bit", 2); lastValuesDataSig.Add("MotorolaSigned3Bit", -1); coding = dataSig.AddCoding("MotorolaSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned3Bit", dstart: 37, length: 3, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned3Bit", 2); lastValuesDataSig.Add("MotorolaUnsigned3Bit", -1); coding = dataSig.AddCoding("MotorolaUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            // Intel field at 32 ending before 34, inside the fifth byte (32 / 8 = 4) it shares
            // with both Motorola 3-bit fields.
            dataSig = dataMplp.NewSignal("IntelUnsigned2Bit", dstart: 32, length: 2); dataSig.AddCoding("IntelUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned2Bit", 0); lastValuesDataSig.Add("IntelUnsigned2Bit", -1); coding = dataSig.AddCoding("IntelUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            {
                // Five bytes, matching the 40 positions the four fields together take up.
                byte[] dataPayload = new byte[5] { 0x00, 0x00, 0x00, 0x00, 0x48 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Six bytes = 48 positions with twelve signals whose lengths add up to 3 + 7 + 3 + 2 +
            // 2 + 2 + 7 + 1 + 5 + 7 + 2 + 5 = 46.
            dataMplp = new BusLPDU("Msg0x181", 6, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelSigned3Bit", dstart: 0, length: 3, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned3Bit", 2); lastValuesDataSig.Add("IntelSigned3Bit", -1); coding = dataSig.AddCoding("IntelSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaSigned7Bit", dstart: 41, length: 7, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned7Bit", 1, 7).AddFactorOffset(-1, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned7Bit", 15); lastValuesDataSig.Add("MotorolaSigned7Bit", 0); coding = dataSig.AddCoding("MotorolaSigned7Bit", 1, 7); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            // By dstart + length the Intel run here is 17 + 3 = 20, 20 + 2 = 22 and 22 + 2 = 24,
            // three fields packed to the end of byte 2.
            dataSig = dataMplp.NewSignal("IntelUnsigned3Bit", dstart: 17, length: 3, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned3Bit", 2); lastValuesDataSig.Add("IntelUnsigned3Bit", -1); coding = dataSig.AddCoding("IntelUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("IntelSigned2Bit", dstart: 20, length: 2, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned2Bit", 1, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned2Bit", 0); lastValuesDataSig.Add("IntelSigned2Bit", -1); coding = dataSig.AddCoding("IntelSigned2Bit", 1, 2); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelUnsigned2Bit", dstart: 22, length: 2, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned2Bit", 0); lastValuesDataSig.Add("IntelUnsigned2Bit", -1); coding = dataSig.AddCoding("IntelUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaSigned2Bit", dstart: 31, length: 2, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned2Bit", 1, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned2Bit", 0); lastValuesDataSig.Add("MotorolaSigned2Bit", -1); coding = dataSig.AddCoding("MotorolaSigned2Bit", 1, 2); coding.AddText(1, "On"); coding.AddText(0, "Off");
            // Starts at 24 and ends before 31, filling byte 3 except its last position.
            dataSig = dataMplp.NewSignal("IntelSigned7Bit", dstart: 24, length: 7, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned7Bit", 1, 7).AddFactorOffset(-1.2, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned7Bit", 13); lastValuesDataSig.Add("IntelSigned7Bit", -0.6); coding = dataSig.AddCoding("IntelSigned7Bit", 1, 7); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            dataSig = dataMplp.NewSignal("MotorolaSigned1Bit", dstart: 8, length: 1, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned1Bit", 0); lastValuesDataSig.Add("MotorolaSigned1Bit", 1);
            dataSig = dataMplp.NewSignal("MotorolaSigned5Bit", dstart: 9, length: 5, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned5Bit", -3); lastValuesDataSig.Add("MotorolaSigned5Bit", 0); coding = dataSig.AddCoding("MotorolaSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            // Seven-bit unsigned field from 33 ending before 40, so with factor −1 it occupies
            // byte 4 except position 32.
            dataSig = dataMplp.NewSignal("IntelUnsigned7Bit", dstart: 33, length: 7, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned7Bit", 0, 7).AddFactorOffset(-1, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned7Bit", 15); lastValuesDataSig.Add("IntelUnsigned7Bit", 0); coding = dataSig.AddCoding("IntelUnsigned7Bit", 0, 7); coding.AddText(127, "Value127"); coding.AddText(126, "Value126");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned2Bit", dstart: 14, length: 2, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned2Bit", 0); lastValuesDataSig.Add("MotorolaUnsigned2Bit", -1); coding = dataSig.AddCoding("MotorolaUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned5Bit", dstart: 3, length: 5, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned5Bit", 0, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned5Bit", 29); lastValuesDataSig.Add("MotorolaUnsigned5Bit", 160); coding = dataSig.AddCoding("MotorolaUnsigned5Bit", 0, 5); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            {
                // Six bytes, matching the 48-position message.
                byte[] dataPayload = new byte[6] { 0xEA, 0x3A, 0x04, 0x0D, 0x1E, 0x1E };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Seven bytes = 56 positions, but only four signals of 6 + 5 + 5 + 3 = 19 bits. The
            // uncovered positions must read as zero for the round trip.
            dataMplp = new BusLPDU("Msg0x182", 7, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("MotorolaSigned6Bit", dstart: 50, length: 6, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned6Bit", 1, 6).AddFactorOffset(3, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned6Bit", -5); lastValuesDataSig.Add("MotorolaSigned6Bit", 0); coding = dataSig.AddCoding("MotorolaSigned6Bit", 1, 6); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            dataSig = dataMplp.NewSignal("MotorolaSigned5Bit", dstart: 40, length: 5, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned5Bit", -3); lastValuesDataSig.Add("MotorolaSigned5Bit", 0); coding = dataSig.AddCoding("MotorolaSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            // Starts at 45 with length 5: 45 / 8 = 5 and 49 / 8 = 6, so this Intel field crosses
            // from byte 5 into byte 6.
            dataSig = dataMplp.NewSignal("IntelSigned5Bit", dstart: 45, length: 5, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned5Bit", -3); lastValuesDataSig.Add("IntelSigned5Bit", 0); coding = dataSig.AddCoding("IntelSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned3Bit", dstart: 0, length: 3, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned3Bit", 2); lastValuesDataSig.Add("MotorolaUnsigned3Bit", -1); coding = dataSig.AddCoding("MotorolaUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            {
                // Seven bytes for the four fields above.
                byte[] dataPayload = new byte[7] { 0x02, 0x00, 0x00, 0x00, 0x00, 0xBD, 0xEF };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes with fourteen signals, all Motorola. Their lengths add up to 7 + 6 + 5 +
            // 4 + 7 + 6 + 3 + 5 + 2 + 4 + 1 + 3 + 2 + 1 = 56 of 64.
            dataMplp = new BusLPDU("Msg0x185", 8, (IBusSignal[])null);
            // Starts at 63, the last position of a 64-position message (8 × 8 − 1), so the field's
            // layout depends on the Motorola type counting from there.
            dataSig = dataMplp.NewSignal("MotorolaSigned7Bit", dstart: 63, length: 7, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned7Bit", 1, 7).AddFactorOffset(-1, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned7Bit", 15); lastValuesDataSig.Add("MotorolaSigned7Bit", 0); coding = dataSig.AddCoding("MotorolaSigned7Bit", 1, 7); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            dataSig = dataMplp.NewSignal("MotorolaSigned6Bit", dstart: 54, length: 6, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned6Bit", 1, 6).AddFactorOffset(3, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned6Bit", -5); lastValuesDataSig.Add("MotorolaSigned6Bit", 0); coding = dataSig.AddCoding("MotorolaSigned6Bit", 1, 6); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            dataSig = dataMplp.NewSignal("MotorolaSigned5Bit", dstart: 44, length: 5, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned5Bit", -3); lastValuesDataSig.Add("MotorolaSigned5Bit", 0); coding = dataSig.AddCoding("MotorolaSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("MotorolaSigned4Bit", dstart: 33, length: 4, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned4Bit", 1, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned4Bit", 5); lastValuesDataSig.Add("MotorolaSigned4Bit", 0); coding = dataSig.AddCoding("MotorolaSigned4Bit", 1, 4); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned7Bit", dstart: 37, length: 7, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned7Bit", 0, 7).AddFactorOffset(-1, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned7Bit", 15); lastValuesDataSig.Add("MotorolaUnsigned7Bit", 0); coding = dataSig.AddCoding("MotorolaUnsigned7Bit", 0, 7); coding.AddText(127, "Value127"); coding.AddText(126, "Value126");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned6Bit", dstart: 28, length: 6, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned6Bit", 0, 6).AddFactorOffset(3, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned6Bit", 59); lastValuesDataSig.Add("MotorolaUnsigned6Bit", 192); coding = dataSig.AddCoding("MotorolaUnsigned6Bit", 0, 6); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            dataSig = dataMplp.NewSignal("MotorolaSigned3Bit", dstart: 18, length: 3, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned3Bit", 2); lastValuesDataSig.Add("MotorolaSigned3Bit", -1); coding = dataSig.AddCoding("MotorolaSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned5Bit", dstart: 21, length: 5, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned5Bit", 0, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned5Bit", 29); lastValuesDataSig.Add("MotorolaUnsigned5Bit", 160); coding = dataSig.AddCoding("MotorolaUnsigned5Bit", 0, 5); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            dataSig = dataMplp.NewSignal("MotorolaSigned2Bit", dstart: 10, length: 2, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned2Bit", 1, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned2Bit", 0); lastValuesDataSig.Add("MotorolaSigned2Bit", -1); coding = dataSig.AddCoding("MotorolaSigned2Bit", 1, 2); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned4Bit", dstart: 12, length: 4, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned4Bit", 0, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned4Bit", 5); lastValuesDataSig.Add("MotorolaUnsigned4Bit", 0); coding = dataSig.AddCoding("MotorolaUnsigned4Bit", 0, 4); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("MotorolaSigned1Bit", dstart: 1, length: 1, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned1Bit", 0); lastValuesDataSig.Add("MotorolaSigned1Bit", 1);
            dataSig = dataMplp.NewSignal("MotorolaUnsigned3Bit", dstart: 2, length: 3, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned3Bit", 2); lastValuesDataSig.Add("MotorolaUnsigned3Bit", -1); coding = dataSig.AddCoding("MotorolaUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned2Bit", dstart: 5, length: 2, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned2Bit", 0); lastValuesDataSig.Add("MotorolaUnsigned2Bit", -1); coding = dataSig.AddCoding("MotorolaUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            // One-bit Motorola unsigned field at 7 with texts for both of its codes.
            dataSig = dataMplp.NewSignal("MotorolaUnsigned1Bit", dstart: 7, length: 1, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned1Bit", 0, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned1Bit", 0); lastValuesDataSig.Add("MotorolaUnsigned1Bit", 1); coding = dataSig.AddCoding("MotorolaUnsigned1Bit", 0, 1); coding.AddText(1, "On"); coding.AddText(0, "Off");
            {
                // Eight bytes for the fourteen Motorola fields.
                byte[] dataPayload = new byte[8] { 0x08, 0x53, 0xAB, 0xB1, 0xEB, 0xDE, 0xC7, 0x80 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // One 29-bit Motorola signed field starting at 56, with no texts.
            dataMplp = new BusLPDU("Msg0x224", 8, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("MotorolaSigned29Bit", dstart: 56, length: 29, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned29Bit", 1, 29).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned29Bit", 0); lastValuesDataSig.Add("MotorolaSigned29Bit", 0);
            {
                // All zeros, so the round trip passes only if decoding and re-encoding this
                // field's value from zeros sets no bit.
                byte[] dataPayload = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes with fifteen signals. The Intel fields run 0 + 1 = 1, 1 + 3 = 4, 4 + 3 =
            // 7, then 8 + 2 = 10, 16 + 6 = 22, 24 + 8 = 32 and 40 + 4 = 44.
            dataMplp = new BusLPDU("Msg0x234", 8, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelSigned1Bit", dstart: 0, length: 1, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned1Bit", 0); lastValuesDataSig.Add("IntelSigned1Bit", 1);
            dataSig = dataMplp.NewSignal("IntelUnsigned3Bit", dstart: 1, length: 3, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned3Bit", 2); lastValuesDataSig.Add("IntelUnsigned3Bit", -1); coding = dataSig.AddCoding("IntelUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("IntelSigned3Bit", dstart: 4, length: 3, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned3Bit", 2); lastValuesDataSig.Add("IntelSigned3Bit", -1); coding = dataSig.AddCoding("IntelSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            // Leaves type out next to signals that pass Intel_Standard, so both forms occur in
            // this message.
            dataSig = dataMplp.NewSignal("IntelSigned2Bit", dstart: 8, length: 2); dataSig.AddCoding("IntelSigned2Bit", 1, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned2Bit", 0); lastValuesDataSig.Add("IntelSigned2Bit", -1); coding = dataSig.AddCoding("IntelSigned2Bit", 1, 2); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned6Bit", dstart: 50, length: 6, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned6Bit", 0, 6).AddFactorOffset(3, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned6Bit", 59); lastValuesDataSig.Add("MotorolaUnsigned6Bit", 192); coding = dataSig.AddCoding("MotorolaUnsigned6Bit", 0, 6); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            dataSig = dataMplp.NewSignal("IntelUnsigned6Bit", dstart: 16, length: 6); dataSig.AddCoding("IntelUnsigned6Bit", 0, 6).AddFactorOffset(3, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned6Bit", 59); lastValuesDataSig.Add("IntelUnsigned6Bit", 192); coding = dataSig.AddCoding("IntelUnsigned6Bit", 0, 6); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned4Bit", dstart: 44, length: 4, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned4Bit", 0, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned4Bit", 5); lastValuesDataSig.Add("MotorolaUnsigned4Bit", 0); coding = dataSig.AddCoding("MotorolaUnsigned4Bit", 0, 4); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            // Starts at 24 with length 8 and so fills byte 3 exactly (24 / 8 = 3, 31 / 8 = 3).
            dataSig = dataMplp.NewSignal("IntelSigned8Bit", dstart: 24, length: 8, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned8Bit", 1, 8).AddFactorOffset(2, -12); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned8Bit", 6); lastValuesDataSig.Add("IntelSigned8Bit", 0); coding = dataSig.AddCoding("IntelSigned8Bit", 1, 8); coding.AddText(127, "Value127"); coding.AddText(126, "Value126");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned3Bit", dstart: 32, length: 3, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned3Bit", 2); lastValuesDataSig.Add("MotorolaUnsigned3Bit", -1); coding = dataSig.AddCoding("MotorolaUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned5Bit", dstart: 35, length: 5, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned5Bit", 0, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned5Bit", 29); lastValuesDataSig.Add("MotorolaUnsigned5Bit", 160); coding = dataSig.AddCoding("MotorolaUnsigned5Bit", 0, 5); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            dataSig = dataMplp.NewSignal("IntelSigned4Bit", dstart: 40, length: 4, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned4Bit", 1, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned4Bit", 5); lastValuesDataSig.Add("IntelSigned4Bit", 0); coding = dataSig.AddCoding("IntelSigned4Bit", 1, 4); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned2Bit", dstart: 22, length: 2, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned2Bit", 0); lastValuesDataSig.Add("MotorolaUnsigned2Bit", -1); coding = dataSig.AddCoding("MotorolaUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            // Motorola one-bit unsigned field at 11, placed between the Intel fields of byte 1.
            dataSig = dataMplp.NewSignal("MotorolaUnsigned1Bit", dstart: 11, length: 1, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned1Bit", 0, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned1Bit", 0); lastValuesDataSig.Add("MotorolaUnsigned1Bit", 1); coding = dataSig.AddCoding("MotorolaUnsigned1Bit", 0, 1); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaSigned4Bit", dstart: 12, length: 4, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned4Bit", 1, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned4Bit", 5); lastValuesDataSig.Add("MotorolaSigned4Bit", 0); coding = dataSig.AddCoding("MotorolaSigned4Bit", 1, 4); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("MotorolaSigned1Bit", dstart: 7, length: 1, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned1Bit", 0); lastValuesDataSig.Add("MotorolaSigned1Bit", 1);
            {
                // Eight bytes for the fifteen fields above.
                byte[] dataPayload = new byte[8] { 0x24, 0x50, 0x3B, 0x06, 0xEA, 0x55, 0xEC, 0x00 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes with twenty signals. The Intel ones run 0 + 1 = 1, 1 + 2 = 3, 3 + 3 = 6,
            // 6 + 1 = 7, 8 + 4 = 12, 12 + 2 = 14, 16 + 5 = 21, 21 + 3 = 24, 24 + 4 = 28 and 33 + 5
            // = 38.
            dataMplp = new BusLPDU("Msg0x260", 8, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelUnsigned1Bit", dstart: 0, length: 1, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned1Bit", 0, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned1Bit", 0); lastValuesDataSig.Add("IntelUnsigned1Bit", 1); coding = dataSig.AddCoding("IntelUnsigned1Bit", 0, 1); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaSigned4Bit", dstart: 56, length: 4, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned4Bit", 1, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned4Bit", 5); lastValuesDataSig.Add("MotorolaSigned4Bit", 0); coding = dataSig.AddCoding("MotorolaSigned4Bit", 1, 4); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("IntelUnsigned2Bit", dstart: 1, length: 2, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned2Bit", 0); lastValuesDataSig.Add("IntelUnsigned2Bit", -1); coding = dataSig.AddCoding("IntelUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelUnsigned3Bit", dstart: 3, length: 3, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned3Bit", 2); lastValuesDataSig.Add("IntelUnsigned3Bit", -1); coding = dataSig.AddCoding("IntelUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("IntelSigned1Bit", dstart: 6, length: 1, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned1Bit", 0); lastValuesDataSig.Add("IntelSigned1Bit", 1);
            dataSig = dataMplp.NewSignal("MotorolaUnsigned4Bit", dstart: 62, length: 4, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned4Bit", 0, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned4Bit", 5); lastValuesDataSig.Add("MotorolaUnsigned4Bit", 0); coding = dataSig.AddCoding("MotorolaUnsigned4Bit", 0, 4); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("IntelUnsigned4Bit", dstart: 8, length: 4, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned4Bit", 0, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned4Bit", 5); lastValuesDataSig.Add("IntelUnsigned4Bit", 0); coding = dataSig.AddCoding("IntelUnsigned4Bit", 0, 4); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("IntelSigned2Bit", dstart: 12, length: 2, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned2Bit", 1, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned2Bit", 0); lastValuesDataSig.Add("IntelSigned2Bit", -1); coding = dataSig.AddCoding("IntelSigned2Bit", 1, 2); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned5Bit", dstart: 52, length: 5, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned5Bit", 0, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned5Bit", 29); lastValuesDataSig.Add("MotorolaUnsigned5Bit", 160); coding = dataSig.AddCoding("MotorolaUnsigned5Bit", 0, 5); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            // Five-bit unsigned Intel field with the pair 29 and 160 (29 × 5 + 15 = 160), next to
            // the 5-bit signed field of the same factor and offset.
            dataSig = dataMplp.NewSignal("IntelUnsigned5Bit", dstart: 16, length: 5, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned5Bit", 0, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned5Bit", 29); lastValuesDataSig.Add("IntelUnsigned5Bit", 160); coding = dataSig.AddCoding("IntelUnsigned5Bit", 0, 5); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            dataSig = dataMplp.NewSignal("MotorolaSigned5Bit", dstart: 41, length: 5, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned5Bit", -3); lastValuesDataSig.Add("MotorolaSigned5Bit", 0); coding = dataSig.AddCoding("MotorolaSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("IntelSigned3Bit", dstart: 21, length: 3, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned3Bit", 2); lastValuesDataSig.Add("IntelSigned3Bit", -1); coding = dataSig.AddCoding("IntelSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned3Bit", dstart: 46, length: 3, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned3Bit", 2); lastValuesDataSig.Add("MotorolaUnsigned3Bit", -1); coding = dataSig.AddCoding("MotorolaUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("IntelSigned4Bit", dstart: 24, length: 4, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned4Bit", 1, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned4Bit", 5); lastValuesDataSig.Add("IntelSigned4Bit", 0); coding = dataSig.AddCoding("IntelSigned4Bit", 1, 4); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned2Bit", dstart: 38, length: 2, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned2Bit", 0); lastValuesDataSig.Add("MotorolaUnsigned2Bit", -1); coding = dataSig.AddCoding("MotorolaUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelSigned5Bit", dstart: 33, length: 5, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned5Bit", -3); lastValuesDataSig.Add("IntelSigned5Bit", 0); coding = dataSig.AddCoding("IntelSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned1Bit", dstart: 28, length: 1, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned1Bit", 0, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned1Bit", 0); lastValuesDataSig.Add("MotorolaUnsigned1Bit", 1); coding = dataSig.AddCoding("MotorolaUnsigned1Bit", 0, 1); coding.AddText(1, "On"); coding.AddText(0, "Off");
            // Motorola 3-bit signed field at 29. Its texts 3 to 0 are the non-negative codes of a
            // 3-bit two's-complement field.
            dataSig = dataMplp.NewSignal("MotorolaSigned3Bit", dstart: 29, length: 3, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned3Bit", 2); lastValuesDataSig.Add("MotorolaSigned3Bit", -1); coding = dataSig.AddCoding("MotorolaSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaSigned2Bit", dstart: 14, length: 2, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned2Bit", 1, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned2Bit", 0); lastValuesDataSig.Add("MotorolaSigned2Bit", -1); coding = dataSig.AddCoding("MotorolaSigned2Bit", 1, 2); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaSigned1Bit", dstart: 7, length: 1, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned1Bit", 0); lastValuesDataSig.Add("MotorolaSigned1Bit", 1);
            {
                // Eight bytes for the twenty fields above.
                byte[] dataPayload = new byte[8] { 0x10, 0x05, 0x5D, 0x45, 0x3A, 0xBB, 0xD1, 0x45 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                // Twenty entries per dictionary, matched against twenty signals from
                // GetAllSignals.
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes with seven signals, lengths 3 + 5 + 29 + 2 + 7 + 5 + 7 = 58. The Intel
            // field at 24 ends at 24 + 3 = 27, which is exactly where the 29-bit Motorola field
            // starts.
            dataMplp = new BusLPDU("Msg0x26E", 8, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelSigned3Bit", dstart: 24, length: 3, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned3Bit", 2); lastValuesDataSig.Add("IntelSigned3Bit", -1); coding = dataSig.AddCoding("IntelSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelUnsigned5Bit", dstart: 32, length: 5, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned5Bit", 0, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned5Bit", 29); lastValuesDataSig.Add("IntelUnsigned5Bit", 160); coding = dataSig.AddCoding("IntelUnsigned5Bit", 0, 5); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            // Twenty-nine-bit Motorola signed field at 27 with no texts. The coding variable keeps
            // the previous signal's object.
            dataSig = dataMplp.NewSignal("MotorolaSigned29Bit", dstart: 27, length: 29, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned29Bit", 1, 29).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned29Bit", 0); lastValuesDataSig.Add("MotorolaSigned29Bit", 0);
            dataSig = dataMplp.NewSignal("IntelSigned2Bit", dstart: 37, length: 2, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned2Bit", 1, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned2Bit", 0); lastValuesDataSig.Add("IntelSigned2Bit", -1); coding = dataSig.AddCoding("IntelSigned2Bit", 1, 2); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelUnsigned7Bit", dstart: 40, length: 7, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned7Bit", 0, 7).AddFactorOffset(-1, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned7Bit", 15); lastValuesDataSig.Add("IntelUnsigned7Bit", 0); coding = dataSig.AddCoding("IntelUnsigned7Bit", 0, 7); coding.AddText(127, "Value127"); coding.AddText(126, "Value126");
            dataSig = dataMplp.NewSignal("IntelSigned5Bit", dstart: 48, length: 5, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned5Bit", -3); lastValuesDataSig.Add("IntelSigned5Bit", 0); coding = dataSig.AddCoding("IntelSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            // Starts at 56 and ends before 63, leaving only the last position of the message
            // outside this field.
            dataSig = dataMplp.NewSignal("IntelSigned7Bit", dstart: 56, length: 7, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned7Bit", 1, 7).AddFactorOffset(-1.2, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned7Bit", 13); lastValuesDataSig.Add("IntelSigned7Bit", -0.6); coding = dataSig.AddCoding("IntelSigned7Bit", 1, 7); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            {
                // Eight bytes for the mix of a long Motorola field and short Intel fields.
                byte[] dataPayload = new byte[8] { 0x00, 0x00, 0x00, 0x02, 0x1D, 0x0F, 0x1D, 0x0D };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes with thirteen signals: six Intel, at 0, 1, 24, 32, 40 and 48, and seven
            // Motorola.
            dataMplp = new BusLPDU("Msg0x26F", 8, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelSigned1Bit", dstart: 0, length: 1, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned1Bit", 0); lastValuesDataSig.Add("IntelSigned1Bit", 1);
            dataSig = dataMplp.NewSignal("IntelUnsigned1Bit", dstart: 1, length: 1, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned1Bit", 0, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned1Bit", 0); lastValuesDataSig.Add("IntelUnsigned1Bit", 1); coding = dataSig.AddCoding("IntelUnsigned1Bit", 0, 1); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaSigned5Bit", dstart: 51, length: 5, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned5Bit", -3); lastValuesDataSig.Add("MotorolaSigned5Bit", 0); coding = dataSig.AddCoding("MotorolaSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned2Bit", dstart: 46, length: 2, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned2Bit", 0); lastValuesDataSig.Add("MotorolaUnsigned2Bit", -1); coding = dataSig.AddCoding("MotorolaUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            // Seven-bit unsigned field at 24 with factor −1: 15 × (−1) + 15 = 0. Its texts 127 and
            // 126 are the top codes of 7 bits.
            dataSig = dataMplp.NewSignal("IntelUnsigned7Bit", dstart: 24, length: 7, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned7Bit", 0, 7).AddFactorOffset(-1, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned7Bit", 15); lastValuesDataSig.Add("IntelUnsigned7Bit", 0); coding = dataSig.AddCoding("IntelUnsigned7Bit", 0, 7); coding.AddText(127, "Value127"); coding.AddText(126, "Value126");
            dataSig = dataMplp.NewSignal("IntelSigned7Bit", dstart: 32, length: 7, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned7Bit", 1, 7).AddFactorOffset(-1.2, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned7Bit", 13); lastValuesDataSig.Add("IntelSigned7Bit", -0.6); coding = dataSig.AddCoding("IntelSigned7Bit", 1, 7); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            dataSig = dataMplp.NewSignal("IntelSigned5Bit", dstart: 40, length: 5, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned5Bit", -3); lastValuesDataSig.Add("IntelSigned5Bit", 0); coding = dataSig.AddCoding("IntelSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned7Bit", dstart: 17, length: 7, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned7Bit", 0, 7).AddFactorOffset(-1, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned7Bit", 15); lastValuesDataSig.Add("MotorolaUnsigned7Bit", 0); coding = dataSig.AddCoding("MotorolaUnsigned7Bit", 0, 7); coding.AddText(127, "Value127"); coding.AddText(126, "Value126");
            dataSig = dataMplp.NewSignal("IntelUnsigned3Bit", dstart: 48, length: 3, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned3Bit", 2); lastValuesDataSig.Add("IntelUnsigned3Bit", -1); coding = dataSig.AddCoding("IntelUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            // Motorola 7-bit signed field at 9, with texts on 63 = 2^6 − 1 and 62.
            dataSig = dataMplp.NewSignal("MotorolaSigned7Bit", dstart: 9, length: 7, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned7Bit", 1, 7).AddFactorOffset(-1, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned7Bit", 15); lastValuesDataSig.Add("MotorolaSigned7Bit", 0); coding = dataSig.AddCoding("MotorolaSigned7Bit", 1, 7); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            dataSig = dataMplp.NewSignal("MotorolaSigned3Bit", dstart: 3, length: 3, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned3Bit", 2); lastValuesDataSig.Add("MotorolaSigned3Bit", -1); coding = dataSig.AddCoding("MotorolaSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaSigned1Bit", dstart: 6, length: 1, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned1Bit", 0); lastValuesDataSig.Add("MotorolaSigned1Bit", 1);
            dataSig = dataMplp.NewSignal("MotorolaUnsigned1Bit", dstart: 7, length: 1, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned1Bit", 0, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned1Bit", 0); lastValuesDataSig.Add("MotorolaUnsigned1Bit", 1); coding = dataSig.AddCoding("MotorolaUnsigned1Bit", 0, 1); coding.AddText(1, "On"); coding.AddText(0, "Off");
            {
                // Eight bytes for the thirteen fields above.
                byte[] dataPayload = new byte[8] { 0x10, 0x1E, 0x1E, 0x0F, 0x0D, 0x1D, 0xEA, 0x00 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Six bytes = 48 positions, holding a 32-bit Motorola float at 32 next to Intel
            // fields. By dstart + length the Intel fields run 0 + 2 = 2, 2 + 1 = 3, 40 + 2 = 42
            // and 42 + 6 = 48.
            dataMplp = new BusLPDU("Msg0x281", 6, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelUnsigned2Bit", dstart: 0, length: 2); dataSig.AddCoding("IntelUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned2Bit", 0); lastValuesDataSig.Add("IntelUnsigned2Bit", -1); coding = dataSig.AddCoding("IntelUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelSigned1Bit", dstart: 2, length: 1); dataSig.AddCoding("IntelSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned1Bit", 0); lastValuesDataSig.Add("IntelSigned1Bit", 1);
            // Motorola float: the second AddCoding argument is 2, as for the Intel float, but the
            // type is Motorola_Forward_LSB.
            dataSig = dataMplp.NewSignal("MotorolaFloatSignal", dstart: 32, length: 32, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaFloatSignal", 2, 32).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaFloatSignal", 0); lastValuesDataSig.Add("MotorolaFloatSignal", 0);
            dataSig = dataMplp.NewSignal("IntelSigned2Bit", dstart: 40, length: 2); dataSig.AddCoding("IntelSigned2Bit", 1, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned2Bit", 0); lastValuesDataSig.Add("IntelSigned2Bit", -1); coding = dataSig.AddCoding("IntelSigned2Bit", 1, 2); coding.AddText(1, "On"); coding.AddText(0, "Off");
            // Ends at 42 + 6 = 48 = 6 × 8, the last position of this six-byte message.
            dataSig = dataMplp.NewSignal("IntelSigned6Bit", dstart: 42, length: 6); dataSig.AddCoding("IntelSigned6Bit", 1, 6).AddFactorOffset(3, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned6Bit", -5); lastValuesDataSig.Add("IntelSigned6Bit", 0); coding = dataSig.AddCoding("IntelSigned6Bit", 1, 6); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned2Bit", dstart: 3, length: 2, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned2Bit", 0); lastValuesDataSig.Add("MotorolaUnsigned2Bit", -1); coding = dataSig.AddCoding("MotorolaUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaSigned3Bit", dstart: 5, length: 3, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned3Bit", 2); lastValuesDataSig.Add("MotorolaSigned3Bit", -1); coding = dataSig.AddCoding("MotorolaSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            {
                // Six bytes, matching the message length.
                byte[] dataPayload = new byte[6] { 0x40, 0x00, 0x00, 0x00, 0x00, 0xEC };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Three bytes = 24 positions, and the six lengths add up to exactly 4 + 3 + 4 + 5 + 5
            // + 3 = 24.
            dataMplp = new BusLPDU("Msg0x282", 3, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("MotorolaUnsigned4Bit", dstart: 16, length: 4, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned4Bit", 0, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned4Bit", 5); lastValuesDataSig.Add("MotorolaUnsigned4Bit", 0); coding = dataSig.AddCoding("MotorolaUnsigned4Bit", 0, 4); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            // Intel fields without a type: 1 + 3 = 4 and 4 + 4 = 8 fill byte 0 from position 1
            // upward.
            dataSig = dataMplp.NewSignal("IntelSigned3Bit", dstart: 1, length: 3); dataSig.AddCoding("IntelSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned3Bit", 2); lastValuesDataSig.Add("IntelSigned3Bit", -1); coding = dataSig.AddCoding("IntelSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelSigned4Bit", dstart: 4, length: 4); dataSig.AddCoding("IntelSigned4Bit", 1, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned4Bit", 5); lastValuesDataSig.Add("IntelSigned4Bit", 0); coding = dataSig.AddCoding("IntelSigned4Bit", 1, 4); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned5Bit", dstart: 20, length: 5, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned5Bit", 0, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned5Bit", 29); lastValuesDataSig.Add("MotorolaUnsigned5Bit", 160); coding = dataSig.AddCoding("MotorolaUnsigned5Bit", 0, 5); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            // Starts at 9 and ends before 14, inside byte 1.
            dataSig = dataMplp.NewSignal("IntelSigned5Bit", dstart: 9, length: 5); dataSig.AddCoding("IntelSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned5Bit", -3); lastValuesDataSig.Add("IntelSigned5Bit", 0); coding = dataSig.AddCoding("IntelSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned3Bit", dstart: 14, length: 3, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned3Bit", 2); lastValuesDataSig.Add("MotorolaUnsigned3Bit", -1); coding = dataSig.AddCoding("MotorolaUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            {
                // Three bytes for the six fields that together account for all 24 positions.
                byte[] dataPayload = new byte[3] { 0x54, 0xBB, 0xD5 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Three bytes with seven signals, lengths 1 + 5 + 3 + 5 + 1 + 3 + 4 = 22. The Intel
            // fields run 0 + 1 = 1, 1 + 3 = 4, 4 + 5 = 9 and 12 + 4 = 16.
            dataMplp = new BusLPDU("Msg0x2E8", 3, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelUnsigned1Bit", dstart: 0, length: 1); dataSig.AddCoding("IntelUnsigned1Bit", 0, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned1Bit", 0); lastValuesDataSig.Add("IntelUnsigned1Bit", 1); coding = dataSig.AddCoding("IntelUnsigned1Bit", 0, 1); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned5Bit", dstart: 16, length: 5, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned5Bit", 0, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned5Bit", 29); lastValuesDataSig.Add("MotorolaUnsigned5Bit", 160); coding = dataSig.AddCoding("MotorolaUnsigned5Bit", 0, 5); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            dataSig = dataMplp.NewSignal("IntelSigned3Bit", dstart: 1, length: 3); dataSig.AddCoding("IntelSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned3Bit", 2); lastValuesDataSig.Add("IntelSigned3Bit", -1); coding = dataSig.AddCoding("IntelSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            // Starts at 4 and ends before 9: 4 / 8 = 0 and 8 / 8 = 1, so this field crosses from
            // byte 0 into byte 1.
            dataSig = dataMplp.NewSignal("IntelUnsigned5Bit", dstart: 4, length: 5); dataSig.AddCoding("IntelUnsigned5Bit", 0, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned5Bit", 29); lastValuesDataSig.Add("IntelUnsigned5Bit", 160); coding = dataSig.AddCoding("IntelUnsigned5Bit", 0, 5); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            dataSig = dataMplp.NewSignal("MotorolaSigned1Bit", dstart: 23, length: 1, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned1Bit", 0); lastValuesDataSig.Add("MotorolaSigned1Bit", 1);
            dataSig = dataMplp.NewSignal("MotorolaSigned3Bit", dstart: 9, length: 3, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned3Bit", 2); lastValuesDataSig.Add("MotorolaSigned3Bit", -1); coding = dataSig.AddCoding("MotorolaSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelSigned4Bit", dstart: 12, length: 4); dataSig.AddCoding("IntelSigned4Bit", 1, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned4Bit", 5); lastValuesDataSig.Add("IntelSigned4Bit", 0); coding = dataSig.AddCoding("IntelSigned4Bit", 1, 4); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            {
                // Three bytes for the seven fields above.
                byte[] dataPayload = new byte[3] { 0xD4, 0x55, 0x1D };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Seven bytes with five signals. The Intel fields run 0 + 2 = 2, 2 + 29 = 31 and 31 +
            // 3 = 34, back to back across four bytes.
            dataMplp = new BusLPDU("Msg0x320", 7, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("MotorolaUnsigned7Bit", dstart: 48, length: 7, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned7Bit", 0, 7).AddFactorOffset(-1, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned7Bit", 15); lastValuesDataSig.Add("MotorolaUnsigned7Bit", 0); coding = dataSig.AddCoding("MotorolaUnsigned7Bit", 0, 7); coding.AddText(127, "Value127"); coding.AddText(126, "Value126");
            dataSig = dataMplp.NewSignal("IntelUnsigned2Bit", dstart: 0, length: 2); dataSig.AddCoding("IntelUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned2Bit", 0); lastValuesDataSig.Add("IntelUnsigned2Bit", -1); coding = dataSig.AddCoding("IntelUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            // Starts at 2 with length 29, covering positions 2 to 30 and so bytes 0 to 3 (30 / 8 =
            // 3).
            dataSig = dataMplp.NewSignal("IntelSigned29Bit", dstart: 2, length: 29); dataSig.AddCoding("IntelSigned29Bit", 1, 29).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned29Bit", 0); lastValuesDataSig.Add("IntelSigned29Bit", 0);
            dataSig = dataMplp.NewSignal("MotorolaSigned5Bit", dstart: 55, length: 5, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned5Bit", -3); lastValuesDataSig.Add("MotorolaSigned5Bit", 0); coding = dataSig.AddCoding("MotorolaSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            // Starts at 31 and ends before 34, crossing from byte 3 (31 / 8 = 3) into byte 4.
            dataSig = dataMplp.NewSignal("IntelSigned3Bit", dstart: 31, length: 3); dataSig.AddCoding("IntelSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned3Bit", 2); lastValuesDataSig.Add("IntelSigned3Bit", -1); coding = dataSig.AddCoding("IntelSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            {
                // Seven bytes, matching the message length.
                byte[] dataPayload = new byte[7] { 0x00, 0x00, 0x00, 0x00, 0x01, 0x0E, 0x8F };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Five bytes = 40 positions, holding a 5-bit and a 2-bit Intel field and a 32-bit
            // Motorola float, 5 + 32 + 2 = 39 bits in all.
            dataMplp = new BusLPDU("Msg0x384", 5, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelSigned5Bit", dstart: 0, length: 5); dataSig.AddCoding("IntelSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned5Bit", -3); lastValuesDataSig.Add("IntelSigned5Bit", 0); coding = dataSig.AddCoding("IntelSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            // Motorola float starting at 32 in a message with 40 positions. Its placement depends
            // on how the Motorola type lays out its bits from the start position.
            dataSig = dataMplp.NewSignal("MotorolaFloatSignal", dstart: 32, length: 32, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaFloatSignal", 2, 32).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaFloatSignal", 0); lastValuesDataSig.Add("MotorolaFloatSignal", 0);
            // Starts at 6 and ends before 8, while the 5-bit field ends at 5, so position 5
            // belongs to neither Intel field.
            dataSig = dataMplp.NewSignal("IntelUnsigned2Bit", dstart: 6, length: 2); dataSig.AddCoding("IntelUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned2Bit", 0); lastValuesDataSig.Add("IntelUnsigned2Bit", -1); coding = dataSig.AddCoding("IntelUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            {
                // Five bytes for three fields.
                byte[] dataPayload = new byte[5] { 0x1D, 0x00, 0x00, 0x00, 0x00 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Six bytes with four Intel signals. By dstart + length they run 0 + 3 = 3, 3 + 4 = 7,
            // 8 + 32 = 40 and 41 + 6 = 47.
            dataMplp = new BusLPDU("Msg0x386", 6, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelUnsigned3Bit", dstart: 0, length: 3); dataSig.AddCoding("IntelUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned3Bit", 2); lastValuesDataSig.Add("IntelUnsigned3Bit", -1); coding = dataSig.AddCoding("IntelUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("IntelUnsigned4Bit", dstart: 3, length: 4); dataSig.AddCoding("IntelUnsigned4Bit", 0, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned4Bit", 5); lastValuesDataSig.Add("IntelUnsigned4Bit", 0); coding = dataSig.AddCoding("IntelUnsigned4Bit", 0, 4); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            // Thirty-two-bit Intel float starting at 8, so it covers whole bytes 1 to 4 (8 / 8 =
            // 1, 39 / 8 = 4).
            dataSig = dataMplp.NewSignal("IntelFloatSignal", dstart: 8, length: 32); dataSig.AddCoding("IntelFloatSignal", 2, 32).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelFloatSignal", 0); lastValuesDataSig.Add("IntelFloatSignal", 0);
            dataSig = dataMplp.NewSignal("IntelSigned6Bit", dstart: 41, length: 6); dataSig.AddCoding("IntelSigned6Bit", 1, 6).AddFactorOffset(3, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned6Bit", -5); lastValuesDataSig.Add("IntelSigned6Bit", 0); coding = dataSig.AddCoding("IntelSigned6Bit", 1, 6); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            {
                // Six bytes for the four Intel fields.
                byte[] dataPayload = new byte[6] { 0x2A, 0x00, 0x00, 0x00, 0x00, 0x76 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // One byte with four Intel fields running 0 + 1 = 1, 1 + 2 = 3, 3 + 1 = 4 and 4 + 2 =
            // 6.
            dataMplp = new BusLPDU("Msg0x394", 1, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelSigned1Bit", dstart: 0, length: 1, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned1Bit", 0); lastValuesDataSig.Add("IntelSigned1Bit", 1);
            dataSig = dataMplp.NewSignal("IntelSigned2Bit", dstart: 1, length: 2, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned2Bit", 1, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned2Bit", 0); lastValuesDataSig.Add("IntelSigned2Bit", -1); coding = dataSig.AddCoding("IntelSigned2Bit", 1, 2); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelUnsigned1Bit", dstart: 3, length: 1, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned1Bit", 0, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned1Bit", 0); lastValuesDataSig.Add("IntelUnsigned1Bit", 1); coding = dataSig.AddCoding("IntelUnsigned1Bit", 0, 1); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelUnsigned2Bit", dstart: 4, length: 2, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned2Bit", 0); lastValuesDataSig.Add("IntelUnsigned2Bit", -1); coding = dataSig.AddCoding("IntelUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            {
                // A single zero byte: the compare passes only if re-encoding the four values
                // decoded from zeros writes no bit.
                byte[] dataPayload = new byte[1] { 0x00 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Three bytes = 24 positions, and the lengths 2 + 1 + 3 + 8 + 5 + 5 add up to exactly
            // 24.
            dataMplp = new BusLPDU("Msg0x395", 3, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelUnsigned2Bit", dstart: 0, length: 2); dataSig.AddCoding("IntelUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned2Bit", 0); lastValuesDataSig.Add("IntelUnsigned2Bit", -1); coding = dataSig.AddCoding("IntelUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelSigned1Bit", dstart: 2, length: 1); dataSig.AddCoding("IntelSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned1Bit", 0); lastValuesDataSig.Add("IntelSigned1Bit", 1);
            dataSig = dataMplp.NewSignal("MotorolaUnsigned3Bit", dstart: 21, length: 3, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned3Bit", 2); lastValuesDataSig.Add("MotorolaUnsigned3Bit", -1); coding = dataSig.AddCoding("MotorolaUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            // Eight-bit Motorola unsigned field with texts on 255 and 254, where 255 = 2^8 − 1 is
            // its highest code. The expected pair is 6 × 2 − 12 = 0.
            dataSig = dataMplp.NewSignal("MotorolaUnsigned8Bit", dstart: 8, length: 8, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned8Bit", 0, 8).AddFactorOffset(2, -12); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned8Bit", 6); lastValuesDataSig.Add("MotorolaUnsigned8Bit", 0); coding = dataSig.AddCoding("MotorolaUnsigned8Bit", 0, 8); coding.AddText(255, "Value255"); coding.AddText(254, "Value254");
            dataSig = dataMplp.NewSignal("IntelSigned5Bit", dstart: 16, length: 5); dataSig.AddCoding("IntelSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned5Bit", -3); lastValuesDataSig.Add("IntelSigned5Bit", 0); coding = dataSig.AddCoding("IntelSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned5Bit", dstart: 3, length: 5, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned5Bit", 0, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned5Bit", 29); lastValuesDataSig.Add("MotorolaUnsigned5Bit", 160); coding = dataSig.AddCoding("MotorolaUnsigned5Bit", 0, 5); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            {
                // Three bytes for the six fields above.
                byte[] dataPayload = new byte[3] { 0xE8, 0x06, 0x5D };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // One byte with four Motorola fields, lengths 2 + 2 + 1 + 1 = 6.
            dataMplp = new BusLPDU("Msg0x397", 1, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("MotorolaUnsigned2Bit", dstart: 2, length: 2, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned2Bit", 0); lastValuesDataSig.Add("MotorolaUnsigned2Bit", -1); coding = dataSig.AddCoding("MotorolaUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaSigned2Bit", dstart: 4, length: 2, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned2Bit", 1, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned2Bit", 0); lastValuesDataSig.Add("MotorolaSigned2Bit", -1); coding = dataSig.AddCoding("MotorolaSigned2Bit", 1, 2); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned1Bit", dstart: 6, length: 1, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned1Bit", 0, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned1Bit", 0); lastValuesDataSig.Add("MotorolaUnsigned1Bit", 1); coding = dataSig.AddCoding("MotorolaUnsigned1Bit", 0, 1); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaSigned1Bit", dstart: 7, length: 1, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned1Bit", 0); lastValuesDataSig.Add("MotorolaSigned1Bit", 1);
            {
                // One zero byte for the four Motorola fields.
                byte[] dataPayload = new byte[1] { 0x00 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // One byte fully covered by four Intel fields: 0 + 1 = 1, 1 + 1 = 2, 2 + 3 = 5, 5 + 3
            // = 8.
            dataMplp = new BusLPDU("Msg0x39C", 1, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelSigned1Bit", dstart: 0, length: 1, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned1Bit", 0); lastValuesDataSig.Add("IntelSigned1Bit", 1);
            dataSig = dataMplp.NewSignal("IntelUnsigned1Bit", dstart: 1, length: 1, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned1Bit", 0, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned1Bit", 0); lastValuesDataSig.Add("IntelUnsigned1Bit", 1); coding = dataSig.AddCoding("IntelUnsigned1Bit", 0, 1); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelSigned3Bit", dstart: 2, length: 3, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned3Bit", 2); lastValuesDataSig.Add("IntelSigned3Bit", -1); coding = dataSig.AddCoding("IntelSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelUnsigned3Bit", dstart: 5, length: 3, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned3Bit", 2); lastValuesDataSig.Add("IntelUnsigned3Bit", -1); coding = dataSig.AddCoding("IntelUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            {
                // One byte that the four fields together span completely.
                byte[] dataPayload = new byte[1] { 0x48 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes with only two Intel fields, 0 + 1 = 1 and 1 + 4 = 5, which leaves 64 − 5
            // = 59 positions outside any signal.
            dataMplp = new BusLPDU("Msg0x3B1", 8, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelSigned1Bit", dstart: 0, length: 1, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned1Bit", 0); lastValuesDataSig.Add("IntelSigned1Bit", 1);
            dataSig = dataMplp.NewSignal("IntelSigned4Bit", dstart: 1, length: 4, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned4Bit", 1, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned4Bit", 5); lastValuesDataSig.Add("IntelSigned4Bit", 0); coding = dataSig.AddCoding("IntelSigned4Bit", 1, 4); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            {
                // Eight bytes. With 59 uncovered positions, the zero-filled write buffer means all
                // of those input bits must be 0 for the compare to pass.
                byte[] dataPayload = new byte[8] { 0x0A, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // One byte: Intel fields 0 + 3 = 3 and 3 + 3 = 6, then two one-bit Motorola fields at
            // 6 and 7, so 3 + 3 + 1 + 1 = 8.
            dataMplp = new BusLPDU("Msg0x3DE", 1, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelSigned3Bit", dstart: 0, length: 3, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned3Bit", 2); lastValuesDataSig.Add("IntelSigned3Bit", -1); coding = dataSig.AddCoding("IntelSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelUnsigned3Bit", dstart: 3, length: 3, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned3Bit", 2); lastValuesDataSig.Add("IntelUnsigned3Bit", -1); coding = dataSig.AddCoding("IntelUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned1Bit", dstart: 6, length: 1, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned1Bit", 0, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned1Bit", 0); lastValuesDataSig.Add("MotorolaUnsigned1Bit", 1); coding = dataSig.AddCoding("MotorolaUnsigned1Bit", 0, 1); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaSigned1Bit", dstart: 7, length: 1, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned1Bit", 0); lastValuesDataSig.Add("MotorolaSigned1Bit", 1);
            {
                // One byte shared by the four fields above.
                byte[] dataPayload = new byte[1] { 0x12 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // One byte with a 3-bit Motorola field at 0 and a 5-bit Intel field at 3, together 3 +
            // 5 = 8 bits.
            dataMplp = new BusLPDU("Msg0x3DF", 1, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("MotorolaUnsigned3Bit", dstart: 0, length: 3, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned3Bit", 2); lastValuesDataSig.Add("MotorolaUnsigned3Bit", -1); coding = dataSig.AddCoding("MotorolaUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("IntelSigned5Bit", dstart: 3, length: 5, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned5Bit", -3); lastValuesDataSig.Add("IntelSigned5Bit", 0); coding = dataSig.AddCoding("IntelSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            {
                // One byte for the two fields above.
                byte[] dataPayload = new byte[1] { 0xEA };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Five bytes with eight signals. The Intel fields run 0 + 5 = 5, 5 + 2 = 7, 8 + 5 =
            // 13, 25 + 7 = 32 and 33 + 7 = 40, which ends at the message's last position (5 × 8 =
            // 40).
            dataMplp = new BusLPDU("Msg0x3E6", 5, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelSigned5Bit", dstart: 0, length: 5, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned5Bit", -3); lastValuesDataSig.Add("IntelSigned5Bit", 0); coding = dataSig.AddCoding("IntelSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("IntelUnsigned2Bit", dstart: 5, length: 2); dataSig.AddCoding("IntelUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned2Bit", 0); lastValuesDataSig.Add("IntelUnsigned2Bit", -1); coding = dataSig.AddCoding("IntelUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelUnsigned5Bit", dstart: 8, length: 5); dataSig.AddCoding("IntelUnsigned5Bit", 0, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned5Bit", 29); lastValuesDataSig.Add("IntelUnsigned5Bit", 160); coding = dataSig.AddCoding("IntelUnsigned5Bit", 0, 5); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            // Six-bit Motorola unsigned field at 18, with the pair 59 × 3 + 15 = 192 and texts on
            // 63 = 2^6 − 1 and 62.
            dataSig = dataMplp.NewSignal("MotorolaUnsigned6Bit", dstart: 18, length: 6, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned6Bit", 0, 6).AddFactorOffset(3, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned6Bit", 59); lastValuesDataSig.Add("MotorolaUnsigned6Bit", 192); coding = dataSig.AddCoding("MotorolaUnsigned6Bit", 0, 6); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            dataSig = dataMplp.NewSignal("IntelSigned7Bit", dstart: 25, length: 7, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned7Bit", 1, 7).AddFactorOffset(-1.2, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned7Bit", 13); lastValuesDataSig.Add("IntelSigned7Bit", -0.6); coding = dataSig.AddCoding("IntelSigned7Bit", 1, 7); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned3Bit", dstart: 13, length: 3, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned3Bit", 2); lastValuesDataSig.Add("MotorolaUnsigned3Bit", -1); coding = dataSig.AddCoding("MotorolaUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("IntelUnsigned7Bit", dstart: 33, length: 7, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned7Bit", 0, 7).AddFactorOffset(-1, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned7Bit", 15); lastValuesDataSig.Add("IntelUnsigned7Bit", 0); coding = dataSig.AddCoding("IntelUnsigned7Bit", 0, 7); coding.AddText(127, "Value127"); coding.AddText(126, "Value126");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned1Bit", dstart: 7, length: 1, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned1Bit", 0, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned1Bit", 0); lastValuesDataSig.Add("MotorolaUnsigned1Bit", 1); coding = dataSig.AddCoding("MotorolaUnsigned1Bit", 0, 1); coding.AddText(1, "On"); coding.AddText(0, "Off");
            {
                // Five bytes for the eight fields above.
                byte[] dataPayload = new byte[5] { 0x1D, 0x5D, 0xEC, 0x1A, 0x1E };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes with fifteen signals. The Intel ones are packed in the upper half: 40 +
            // 1 = 41, 41 + 2 = 43, 43 + 1 = 44, 48 + 2 = 50, 50 + 3 = 53, 53 + 3 = 56 and 56 + 5 =
            // 61.
            dataMplp = new BusLPDU("Msg0x3FD", 8, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("MotorolaUnsigned4Bit", dstart: 44, length: 4, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned4Bit", 0, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned4Bit", 5); lastValuesDataSig.Add("MotorolaUnsigned4Bit", 0); coding = dataSig.AddCoding("MotorolaUnsigned4Bit", 0, 4); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("MotorolaSigned4Bit", dstart: 32, length: 4, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned4Bit", 1, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned4Bit", 5); lastValuesDataSig.Add("MotorolaSigned4Bit", 0); coding = dataSig.AddCoding("MotorolaSigned4Bit", 1, 4); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned5Bit", dstart: 36, length: 5, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned5Bit", 0, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned5Bit", 29); lastValuesDataSig.Add("MotorolaUnsigned5Bit", 160); coding = dataSig.AddCoding("MotorolaUnsigned5Bit", 0, 5); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            dataSig = dataMplp.NewSignal("MotorolaSigned5Bit", dstart: 25, length: 5, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned5Bit", -3); lastValuesDataSig.Add("MotorolaSigned5Bit", 0); coding = dataSig.AddCoding("MotorolaSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("MotorolaSigned6Bit", dstart: 30, length: 6, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned6Bit", 1, 6).AddFactorOffset(3, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned6Bit", -5); lastValuesDataSig.Add("MotorolaSigned6Bit", 0); coding = dataSig.AddCoding("MotorolaSigned6Bit", 1, 6); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            dataSig = dataMplp.NewSignal("IntelSigned1Bit", dstart: 40, length: 1, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned1Bit", 0); lastValuesDataSig.Add("IntelSigned1Bit", 1);
            dataSig = dataMplp.NewSignal("IntelSigned2Bit", dstart: 41, length: 2, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned2Bit", 1, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned2Bit", 0); lastValuesDataSig.Add("IntelSigned2Bit", -1); coding = dataSig.AddCoding("IntelSigned2Bit", 1, 2); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelUnsigned1Bit", dstart: 43, length: 1, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned1Bit", 0, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned1Bit", 0); lastValuesDataSig.Add("IntelUnsigned1Bit", 1); coding = dataSig.AddCoding("IntelUnsigned1Bit", 0, 1); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned6Bit", dstart: 20, length: 6, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned6Bit", 0, 6).AddFactorOffset(3, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned6Bit", 59); lastValuesDataSig.Add("MotorolaUnsigned6Bit", 192); coding = dataSig.AddCoding("MotorolaUnsigned6Bit", 0, 6); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            dataSig = dataMplp.NewSignal("IntelUnsigned2Bit", dstart: 48, length: 2, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned2Bit", 0); lastValuesDataSig.Add("IntelUnsigned2Bit", -1); coding = dataSig.AddCoding("IntelUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            // Motorola 7-bit signed field at 10, with factor −1 and offset 15 giving 15 × (−1) +
            // 15 = 0.
            dataSig = dataMplp.NewSignal("MotorolaSigned7Bit", dstart: 10, length: 7, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned7Bit", 1, 7).AddFactorOffset(-1, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned7Bit", 15); lastValuesDataSig.Add("MotorolaSigned7Bit", 0); coding = dataSig.AddCoding("MotorolaSigned7Bit", 1, 7); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            dataSig = dataMplp.NewSignal("IntelUnsigned3Bit", dstart: 50, length: 3, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned3Bit", 2); lastValuesDataSig.Add("IntelUnsigned3Bit", -1); coding = dataSig.AddCoding("IntelUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("IntelSigned3Bit", dstart: 53, length: 3, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned3Bit", 2); lastValuesDataSig.Add("IntelSigned3Bit", -1); coding = dataSig.AddCoding("IntelSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelSigned5Bit", dstart: 56, length: 5, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned5Bit", -3); lastValuesDataSig.Add("IntelSigned5Bit", 0); coding = dataSig.AddCoding("IntelSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            // Motorola 7-bit unsigned field at 1, with texts on its two highest codes, 127 and
            // 126.
            dataSig = dataMplp.NewSignal("MotorolaUnsigned7Bit", dstart: 1, length: 7, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned7Bit", 0, 7).AddFactorOffset(-1, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned7Bit", 15); lastValuesDataSig.Add("MotorolaUnsigned7Bit", 0); coding = dataSig.AddCoding("MotorolaUnsigned7Bit", 0, 7); coding.AddText(127, "Value127"); coding.AddText(126, "Value126");
            {
                // Eight bytes for the fifteen fields above.
                byte[] dataPayload = new byte[8] { 0x1E, 0x3F, 0xBE, 0xFB, 0xD5, 0x50, 0x48, 0x1D };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // One byte with a 3-bit Intel field at 0 and a 5-bit Motorola field at 3, 3 + 5 = 8
            // bits in all.
            dataMplp = new BusLPDU("Msg0x423", 1, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelUnsigned3Bit", dstart: 0, length: 3); dataSig.AddCoding("IntelUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned3Bit", 2); lastValuesDataSig.Add("IntelUnsigned3Bit", -1); coding = dataSig.AddCoding("IntelUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("MotorolaSigned5Bit", dstart: 3, length: 5, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned5Bit", -3); lastValuesDataSig.Add("MotorolaSigned5Bit", 0); coding = dataSig.AddCoding("MotorolaSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            {
                // One byte for the two fields above.
                byte[] dataPayload = new byte[1] { 0xEA };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes with thirteen Intel signals, each passing Intel_Standard. They run 0 + 1
            // = 1, 1 + 2 = 3, 3 + 3 = 6, 6 + 1 = 7, 8 + 4 = 12, 12 + 2 = 14, 16 + 5 = 21, 21 + 3 =
            // 24, 24 + 6 = 30, 32 + 7 = 39, 40 + 4 = 44, 48 + 5 = 53 and 56 + 6 = 62.
            dataMplp = new BusLPDU("Msg0x4C1", 8, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelSigned1Bit", dstart: 0, length: 1, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned1Bit", 0); lastValuesDataSig.Add("IntelSigned1Bit", 1);
            dataSig = dataMplp.NewSignal("IntelSigned2Bit", dstart: 1, length: 2, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned2Bit", 1, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned2Bit", 0); lastValuesDataSig.Add("IntelSigned2Bit", -1); coding = dataSig.AddCoding("IntelSigned2Bit", 1, 2); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelSigned3Bit", dstart: 3, length: 3, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned3Bit", 2); lastValuesDataSig.Add("IntelSigned3Bit", -1); coding = dataSig.AddCoding("IntelSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelUnsigned1Bit", dstart: 6, length: 1, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned1Bit", 0, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned1Bit", 0); lastValuesDataSig.Add("IntelUnsigned1Bit", 1); coding = dataSig.AddCoding("IntelUnsigned1Bit", 0, 1); coding.AddText(1, "On"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelSigned4Bit", dstart: 8, length: 4, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned4Bit", 1, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned4Bit", 5); lastValuesDataSig.Add("IntelSigned4Bit", 0); coding = dataSig.AddCoding("IntelSigned4Bit", 1, 4); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("IntelUnsigned2Bit", dstart: 12, length: 2, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned2Bit", 0); lastValuesDataSig.Add("IntelUnsigned2Bit", -1); coding = dataSig.AddCoding("IntelUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelSigned5Bit", dstart: 16, length: 5, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned5Bit", -3); lastValuesDataSig.Add("IntelSigned5Bit", 0); coding = dataSig.AddCoding("IntelSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("IntelUnsigned3Bit", dstart: 21, length: 3, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned3Bit", 2); lastValuesDataSig.Add("IntelUnsigned3Bit", -1); coding = dataSig.AddCoding("IntelUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("IntelSigned6Bit", dstart: 24, length: 6, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned6Bit", 1, 6).AddFactorOffset(3, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned6Bit", -5); lastValuesDataSig.Add("IntelSigned6Bit", 0); coding = dataSig.AddCoding("IntelSigned6Bit", 1, 6); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            dataSig = dataMplp.NewSignal("IntelSigned7Bit", dstart: 32, length: 7, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned7Bit", 1, 7).AddFactorOffset(-1.2, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned7Bit", 13); lastValuesDataSig.Add("IntelSigned7Bit", -0.6); coding = dataSig.AddCoding("IntelSigned7Bit", 1, 7); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            dataSig = dataMplp.NewSignal("IntelUnsigned4Bit", dstart: 40, length: 4, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned4Bit", 0, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned4Bit", 5); lastValuesDataSig.Add("IntelUnsigned4Bit", 0); coding = dataSig.AddCoding("IntelUnsigned4Bit", 0, 4); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("IntelUnsigned5Bit", dstart: 48, length: 5, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned5Bit", 0, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned5Bit", 29); lastValuesDataSig.Add("IntelUnsigned5Bit", 160); coding = dataSig.AddCoding("IntelUnsigned5Bit", 0, 5); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            dataSig = dataMplp.NewSignal("IntelUnsigned6Bit", dstart: 56, length: 6, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned6Bit", 0, 6).AddFactorOffset(3, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned6Bit", 59); lastValuesDataSig.Add("IntelUnsigned6Bit", 192); coding = dataSig.AddCoding("IntelUnsigned6Bit", 0, 6); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            {
                // Eight bytes for the thirteen Intel fields.
                byte[] dataPayload = new byte[8] { 0x10, 0x05, 0x5D, 0x3B, 0x0D, 0x05, 0x1D, 0x3B };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes with four Motorola fields and one Intel field, which runs from 35 and
            // ends before 35 + 2 = 37.
            dataMplp = new BusLPDU("Msg0x4C3", 8, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("MotorolaUnsigned5Bit", dstart: 59, length: 5, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned5Bit", 0, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned5Bit", 29); lastValuesDataSig.Add("MotorolaUnsigned5Bit", 160); coding = dataSig.AddCoding("MotorolaUnsigned5Bit", 0, 5); coding.AddText(31, "Value31"); coding.AddText(30, "Value30"); coding.AddText(29, "Value29");
            dataSig = dataMplp.NewSignal("MotorolaSigned5Bit", dstart: 51, length: 5, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned5Bit", -3); lastValuesDataSig.Add("MotorolaSigned5Bit", 0); coding = dataSig.AddCoding("MotorolaSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned7Bit", dstart: 41, length: 7, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned7Bit", 0, 7).AddFactorOffset(-1, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned7Bit", 15); lastValuesDataSig.Add("MotorolaUnsigned7Bit", 0); coding = dataSig.AddCoding("MotorolaUnsigned7Bit", 0, 7); coding.AddText(127, "Value127"); coding.AddText(126, "Value126");
            dataSig = dataMplp.NewSignal("MotorolaSigned3Bit", dstart: 37, length: 3, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned3Bit", 2); lastValuesDataSig.Add("MotorolaSigned3Bit", -1); coding = dataSig.AddCoding("MotorolaSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelUnsigned2Bit", dstart: 35, length: 2, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned2Bit", 0); lastValuesDataSig.Add("IntelUnsigned2Bit", -1); coding = dataSig.AddCoding("IntelUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            {
                // Eight bytes for the five fields above.
                byte[] dataPayload = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x40, 0x1E, 0xE8, 0xE8 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes with eight Intel signals packed in the upper half: 32 + 1 = 33, 33 + 3 =
            // 36, 40 + 5 = 45, 45 + 2 = 47, 48 + 4 = 52, 52 + 3 = 55, 56 + 6 = 62 and 62 + 2 = 64.
            dataMplp = new BusLPDU("Msg0x4C6", 8, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelSigned1Bit", dstart: 32, length: 1, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned1Bit", 1, 1).AddFactorOffset(2, 1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned1Bit", 0); lastValuesDataSig.Add("IntelSigned1Bit", 1);
            dataSig = dataMplp.NewSignal("IntelSigned3Bit", dstart: 33, length: 3, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned3Bit", 1, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned3Bit", 2); lastValuesDataSig.Add("IntelSigned3Bit", -1); coding = dataSig.AddCoding("IntelSigned3Bit", 1, 3); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelSigned5Bit", dstart: 40, length: 5, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned5Bit", 1, 5).AddFactorOffset(5, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned5Bit", -3); lastValuesDataSig.Add("IntelSigned5Bit", 0); coding = dataSig.AddCoding("IntelSigned5Bit", 1, 5); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("IntelUnsigned2Bit", dstart: 45, length: 2, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned2Bit", 0, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned2Bit", 0); lastValuesDataSig.Add("IntelUnsigned2Bit", -1); coding = dataSig.AddCoding("IntelUnsigned2Bit", 0, 2); coding.AddText(3, "Normal"); coding.AddText(2, "WakeUp"); coding.AddText(1, "Sleep"); coding.AddText(0, "Off");
            dataSig = dataMplp.NewSignal("IntelUnsigned4Bit", dstart: 48, length: 4, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned4Bit", 0, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned4Bit", 5); lastValuesDataSig.Add("IntelUnsigned4Bit", 0); coding = dataSig.AddCoding("IntelUnsigned4Bit", 0, 4); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("IntelUnsigned3Bit", dstart: 52, length: 3, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned3Bit", 0, 3).AddFactorOffset(2, -5); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned3Bit", 2); lastValuesDataSig.Add("IntelUnsigned3Bit", -1); coding = dataSig.AddCoding("IntelUnsigned3Bit", 0, 3); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            dataSig = dataMplp.NewSignal("IntelUnsigned6Bit", dstart: 56, length: 6, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned6Bit", 0, 6).AddFactorOffset(3, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned6Bit", 59); lastValuesDataSig.Add("IntelUnsigned6Bit", 192); coding = dataSig.AddCoding("IntelUnsigned6Bit", 0, 6); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            // Ends at 62 + 2 = 64, the last two positions of the message.
            dataSig = dataMplp.NewSignal("IntelSigned2Bit", dstart: 62, length: 2, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned2Bit", 1, 2).AddFactorOffset(3, -1); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned2Bit", 0); lastValuesDataSig.Add("IntelSigned2Bit", -1); coding = dataSig.AddCoding("IntelSigned2Bit", 1, 2); coding.AddText(1, "On"); coding.AddText(0, "Off");
            {
                // Eight bytes for the eight Intel fields.
                byte[] dataPayload = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x04, 0x1D, 0x25, 0x3B };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes holding a 32-bit Motorola float at 24 and a 29-bit Intel field at 32, 61
            // bits in all.
            dataMplp = new BusLPDU("Msg0x4C7", 8, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("MotorolaFloatSignal", dstart: 24, length: 32, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaFloatSignal", 2, 32).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaFloatSignal", 0); lastValuesDataSig.Add("MotorolaFloatSignal", 0);
            dataSig = dataMplp.NewSignal("IntelSigned29Bit", dstart: 32, length: 29, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned29Bit", 1, 29).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned29Bit", 0); lastValuesDataSig.Add("IntelSigned29Bit", 0);
            {
                // All zeros, so both the float and the 29-bit field have to re-encode to zero
                // bits.
                byte[] dataPayload = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes with a 32-bit Intel float in the first four bytes and a 29-bit Motorola
            // unsigned field at 59.
            dataMplp = new BusLPDU("Msg0x4C8", 8, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelFloatSignal", dstart: 0, length: 32); dataSig.AddCoding("IntelFloatSignal", 2, 32).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelFloatSignal", 0); lastValuesDataSig.Add("IntelFloatSignal", 0);
            dataSig = dataMplp.NewSignal("MotorolaUnsigned29Bit", dstart: 59, length: 29, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned29Bit", 0, 29).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned29Bit", 0); lastValuesDataSig.Add("MotorolaUnsigned29Bit", 0);
            {
                byte[] dataPayload = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes with one 29-bit Intel unsigned field at 0. By dstart + length it ends
            // before 29, so positions 29 to 63 are uncovered.
            dataMplp = new BusLPDU("Msg0x4CA", 8, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelUnsigned29Bit", dstart: 0, length: 29, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelUnsigned29Bit", 0, 29).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelUnsigned29Bit", 0); lastValuesDataSig.Add("IntelUnsigned29Bit", 0);
            {
                byte[] dataPayload = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes with one 29-bit Motorola unsigned field at 56, the last byte's first
            // position.
            dataMplp = new BusLPDU("Msg0x4CB", 8, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("MotorolaUnsigned29Bit", dstart: 56, length: 29, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned29Bit", 0, 29).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned29Bit", 0); lastValuesDataSig.Add("MotorolaUnsigned29Bit", 0);
            {
                byte[] dataPayload = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes with four Motorola fields of 4 + 7 + 7 + 4 = 22 bits at 60, 49, 41 and
            // 36.
            dataMplp = new BusLPDU("Msg0x4D4", 8, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("MotorolaUnsigned4Bit", dstart: 60, length: 4, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned4Bit", 0, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned4Bit", 5); lastValuesDataSig.Add("MotorolaUnsigned4Bit", 0); coding = dataSig.AddCoding("MotorolaUnsigned4Bit", 0, 4); coding.AddText(15, "Value 15"); coding.AddText(14, "Value 14"); coding.AddText(13, "Value13"); coding.AddText(12, "Description for the value '0x12'");
            dataSig = dataMplp.NewSignal("MotorolaSigned7Bit", dstart: 49, length: 7, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned7Bit", 1, 7).AddFactorOffset(-1, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned7Bit", 15); lastValuesDataSig.Add("MotorolaSigned7Bit", 0); coding = dataSig.AddCoding("MotorolaSigned7Bit", 1, 7); coding.AddText(63, "Value63"); coding.AddText(62, "Description for the value '0x40'");
            dataSig = dataMplp.NewSignal("MotorolaUnsigned7Bit", dstart: 41, length: 7, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned7Bit", 0, 7).AddFactorOffset(-1, 15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned7Bit", 15); lastValuesDataSig.Add("MotorolaUnsigned7Bit", 0); coding = dataSig.AddCoding("MotorolaUnsigned7Bit", 0, 7); coding.AddText(127, "Value127"); coding.AddText(126, "Value126");
            // Motorola 4-bit signed field at 36, with texts 7 = 2^3 − 1 and 6 and the pair 5 × 3 −
            // 15 = 0.
            dataSig = dataMplp.NewSignal("MotorolaSigned4Bit", dstart: 36, length: 4, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaSigned4Bit", 1, 4).AddFactorOffset(3, -15); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaSigned4Bit", 5); lastValuesDataSig.Add("MotorolaSigned4Bit", 0); coding = dataSig.AddCoding("MotorolaSigned4Bit", 1, 4); coding.AddText(7, "Defect"); coding.AddText(6, "Unintialized");
            {
                // Eight bytes for the four Motorola fields.
                byte[] dataPayload = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x50, 0x1E, 0x1E, 0x50 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes with a 29-bit Intel signed field and a 29-bit Motorola unsigned field,
            // 29 + 29 = 58 of 64 positions.
            dataMplp = new BusLPDU("Msg0x4D9", 8, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelSigned29Bit", dstart: 0, length: 29, type: CANSignalType.Intel_Standard); dataSig.AddCoding("IntelSigned29Bit", 1, 29).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned29Bit", 0); lastValuesDataSig.Add("IntelSigned29Bit", 0);
            dataSig = dataMplp.NewSignal("MotorolaUnsigned29Bit", dstart: 59, length: 29, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaUnsigned29Bit", 0, 29).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaUnsigned29Bit", 0); lastValuesDataSig.Add("MotorolaUnsigned29Bit", 0);
            {
                byte[] dataPayload = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes holding one Intel and one Motorola 32-bit float, whose lengths add up to
            // 32 + 32 = 64.
            dataMplp = new BusLPDU("Msg0x4EC", 8, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelFloatSignal", dstart: 0, length: 32); dataSig.AddCoding("IntelFloatSignal", 2, 32).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelFloatSignal", 0); lastValuesDataSig.Add("IntelFloatSignal", 0);
            dataSig = dataMplp.NewSignal("MotorolaFloatSignal", dstart: 56, length: 32, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaFloatSignal", 2, 32).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaFloatSignal", 0); lastValuesDataSig.Add("MotorolaFloatSignal", 0);
            {
                byte[] dataPayload = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes with a single 64-bit Motorola field starting at 56, which uses 3 as the
            // second AddCoding argument.
            dataMplp = new BusLPDU("Msg0x624", 8, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("MotorolaDoubleSignal", dstart: 56, length: 64, type: CANSignalType.Motorola_Forward_LSB); dataSig.AddCoding("MotorolaDoubleSignal", 3, 64).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("MotorolaDoubleSignal", 0); lastValuesDataSig.Add("MotorolaDoubleSignal", 0);
            {
                byte[] dataPayload = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes with one 64-bit Intel field at 0, the same definition as the first own
            // example but under a different message name.
            dataMplp = new BusLPDU("Msg0x650", 8, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelDoubleSignal", dstart: 0, length: 64); dataSig.AddCoding("IntelDoubleSignal", 3, 64).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelDoubleSignal", 0); lastValuesDataSig.Add("IntelDoubleSignal", 0);
            {
                byte[] dataPayload = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes with a 32-bit Intel float starting at 1, so it ends before 33 and spans
            // bytes 0 to 4 (32 / 8 = 4) without byte alignment.
            dataMplp = new BusLPDU("Msg0x660", 8, (IBusSignal[])null);
            dataSig = dataMplp.NewSignal("IntelFloatSignal", dstart: 1, length: 32); dataSig.AddCoding("IntelFloatSignal", 2, 32).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelFloatSignal", 0); lastValuesDataSig.Add("IntelFloatSignal", 0);
            {
                byte[] dataPayload = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            defaultValuesDataSig = new Dictionary<string, object>();
            lastValuesDataSig = new Dictionary<string, object>();
            // Eight bytes with five pieces whose lengths add up to 4 + 8 + 8 + 8 + 5 = 33. Each
            // piece starts where the previous one ends: 4 + 4 = 8, 8 + 8 = 16, 16 + 8 = 24, 24 + 8
            // = 32, and the last ends before 37.
            dataMplp = new BusLPDU("Msg0x661", 8, (IBusSignal[])null);
            // This NewSignal call passes the extra string argument "byte" before the named
            // arguments, which is the only form of that kind in the method.
            dataSig = dataMplp.NewSignal("IntelSigned33Bit_1", "byte", dstart: 4, length: 4); dataSig.AddCoding("IntelSigned33Bit_1", 0, 4).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned33Bit_1", 0); lastValuesDataSig.Add("IntelSigned33Bit_1", 0);
            dataSig = dataMplp.NewSignal("IntelSigned33Bit_2", "byte", dstart: 8, length: 8); dataSig.AddCoding("IntelSigned33Bit_2", 0, 8).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned33Bit_2", 0); lastValuesDataSig.Add("IntelSigned33Bit_2", 0);
            dataSig = dataMplp.NewSignal("IntelSigned33Bit_3", "byte", dstart: 16, length: 8); dataSig.AddCoding("IntelSigned33Bit_3", 0, 8).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned33Bit_3", 0); lastValuesDataSig.Add("IntelSigned33Bit_3", 0);
            dataSig = dataMplp.NewSignal("IntelSigned33Bit_4", "byte", dstart: 24, length: 8); dataSig.AddCoding("IntelSigned33Bit_4", 0, 8).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned33Bit_4", 0); lastValuesDataSig.Add("IntelSigned33Bit_4", 0);
            dataSig = dataMplp.NewSignal("IntelSigned33Bit_5", "byte", dstart: 32, length: 5); dataSig.AddCoding("IntelSigned33Bit_5", 0, 5).AddFactorOffset(1, 0); dataMplp.AddSignal(dataSig); defaultValuesDataSig.Add("IntelSigned33Bit_5", 0); lastValuesDataSig.Add("IntelSigned33Bit_5", 0);
            {
                // All zeros, so each of the five pieces must decode and re-encode to zero bits.
                byte[] dataPayload = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                dataMplp.ReadFromPayload(dataPayload);
                byte[] dataWritePayload = new byte[dataPayload.Length];
                dataMplp.WriteToPayload(dataWritePayload);
                BusCodingMessages.Assert(equalByteArray(dataPayload, dataWritePayload), "Read/Write differences...");
                // Five entries per dictionary, one per piece, each expected as 0 and 0, which fits
                // factor 1 and offset 0.
                SelfTestChecker(dataMplp.GetAllSignals(), defaultValuesDataSig, lastValuesDataSig);
            }

            #endregion

            #region multiplexed signal check
            // Used twice: as the mpxValue of the multiplexor and its first group of signals, and
            // as byte 3 of the multiplexed payload below. Changing it changes both places
            // together.
            long multiplexorStart = 22;
            // Second multiplexor value. Its group of signals is separate from the group under
            // multiplexorStart.
            long multiplexor1Value = 111;

            // Declared as BusLPDU, not IBusLPDU, so GetMultiplexorValues and
            // GetAllActiveSignalsFor can be called without the casts the looked-up definitions
            // need.
            BusLPDU multiplexorMsg;

            // Eight-byte message built with no signals. The multiplexor and multiplexed signals
            // are attached one at a time.
            multiplexorMsg = new BusLPDU("TestMessage", 8, (IBusSignal[])null);
            // The multiplexor itself, 8 bits at 24. At eight positions per byte that is byte 3 (24
            // / 8 = 3), the byte where multiplexPayload puts (byte)multiplexorStart.
            multiplexorMsg.AddSignal(multiplexorMsg.NewSignal("Multiplexor", dstart: 24, length: 8, multiplexor: true, mpxValue: multiplexorStart));
            // Marked multiplexing with mpxValue multiplexorStart, so it belongs to the group for
            // 22, together with Bit_1.
            multiplexorMsg.AddSignal(multiplexorMsg.NewSignal("SignalOffset", dstart: 52, length: 4, multiplexing: true, mpxValue: multiplexorStart));
            // No length is given, so Bit_1 takes NewSignal's default length.
            multiplexorMsg.AddSignal(multiplexorMsg.NewSignal("Bit_1", dstart: 15, multiplexing: true, mpxValue: multiplexorStart));

            // In the group for 111, together with Bit_3. These signals belong to the value the
            // multiplexor carries, not to 22.
            multiplexorMsg.AddSignal(multiplexorMsg.NewSignal("SignalFactor", dstart: 32, length: 8, multiplexing: true, mpxValue: multiplexor1Value));
            multiplexorMsg.AddSignal(multiplexorMsg.NewSignal("Bit_3", dstart: 13, multiplexing: true, mpxValue: multiplexor1Value));

            // multiplexing: false with mpxValue −1, the explicit form for a signal outside any
            // multiplexor group.
            multiplexorMsg.AddSignal(multiplexorMsg.NewSignal("Bit_2", dstart: 14, multiplexing: false, mpxValue: -1));
            // Passes no multiplexing arguments at all, which relies on NewSignal's defaults rather
            // than the explicit false and −1 used for Bit_2.
            multiplexorMsg.AddSignal(multiplexorMsg.NewSignal("SignalWithError", dstart: 0, length: 4));
            multiplexorMsg.AddSignal(multiplexorMsg.NewSignal("Bit_4", dstart: 12));
            multiplexorMsg.AddSignal(multiplexorMsg.NewSignal("Signed", dstart: 16, length: 8, multiplexing: false, mpxValue: -1));
            // CRC is added last here, and then removed and added again below.
            multiplexorMsg.AddSignal(multiplexorMsg.NewSignal("CRC", dstart: 56, length: 8));

            // Looks CRC up by name so the same instance can be taken out and put back.
            IBusSignal toLast = multiplexorMsg.GetSignal("CRC");
            multiplexorMsg.RemoveSignal(toLast);
            // Adds back the instance just removed, which exercises RemoveSignal followed by
            // AddSignal of a signal the message has held before.
            multiplexorMsg.AddSignal(toLast);

            // Goes through each value GetMultiplexorValues yields and checks the signals active
            // for it. Signals of different groups can reuse the same bits, so they are checked one
            // group at a time.
            foreach (long muxValue in multiplexorMsg.GetMultiplexorValues())
            {
                // The (uint) cast wraps a negative long, for example −1 becomes 4294967295, so
                // only non-negative multiplexor values arrive unchanged. The result of the call is
                // not used here.
                BusSignal.HasOverlappingBits(multiplexorMsg.GetAllActiveSignalsFor(muxValue), (uint)muxValue, 8, true);
            }

            // The cast to BusLPDU in the loop needs getByCanID to return a BusLPDU instance. Any
            // other IBusLPDU throws InvalidCastException, and a null result gives a
            // NullReferenceException at GetMultiplexorValues.
            IBusLPDU SignalFactorMPX155 = J1939BaseMessageDefinitions.getByCanID(417861922);
            foreach (long muxValue in ((BusLPDU)SignalFactorMPX155).GetMultiplexorValues())
            {
                BusSignal.HasOverlappingBits(((BusLPDU)SignalFactorMPX155).GetAllActiveSignalsFor(muxValue), (uint)muxValue, 8, true);
            }

            // Same per-value overlap check, on the definition returned for this CAN ID.
            IBusLPDU SignalFactorMPX10 = J1939BaseMessageDefinitions.getByCanID(418316030);
            foreach (long muxValue in ((BusLPDU)SignalFactorMPX10).GetMultiplexorValues())
            {
                BusSignal.HasOverlappingBits(((BusLPDU)SignalFactorMPX10).GetAllActiveSignalsFor(muxValue), (uint)muxValue, 8, true);
            }

            // Same loop pattern. The third argument to HasOverlappingBits is 9 here, while most
            // calls pass 8.
            IBusLPDU SysTiMonPs = J1939BaseMessageDefinitions.getByCanID(419354878);
            foreach (long muxValue in ((BusLPDU)SysTiMonPs).GetMultiplexorValues())
            {
                BusSignal.HasOverlappingBits(((BusLPDU)SysTiMonPs).GetAllActiveSignalsFor(muxValue), (uint)muxValue, 9, true);
            }

            // Same loop pattern, with 3 as the third argument to HasOverlappingBits.
            IBusLPDU CommandedAirDelayValveP1MPX7 = J1939BaseMessageDefinitions.getByCanID(418053886);
            foreach (long muxValue in ((BusLPDU)CommandedAirDelayValveP1MPX7).GetMultiplexorValues())
            {
                BusSignal.HasOverlappingBits(((BusLPDU)CommandedAirDelayValveP1MPX7).GetAllActiveSignalsFor(muxValue), (uint)muxValue, 3, true);
            }

            // Same per-value overlap check, for this CAN ID's definition.
            IBusLPDU ProfPInfoAMPX185 = J1939BaseMessageDefinitions.getByCanID(415891198);
            foreach (long muxValue in ((BusLPDU)ProfPInfoAMPX185).GetMultiplexorValues())
            {
                BusSignal.HasOverlappingBits(((BusLPDU)ProfPInfoAMPX185).GetAllActiveSignalsFor(muxValue), (uint)muxValue, 8, true);
            }

            // Same per-value overlap check. The lookup and the cast have to succeed, or the rest
            // of the method, including restoring the assert mode, does not run.
            IBusLPDU TchaInfo1MPX1 = J1939BaseMessageDefinitions.getByCanID(418123793);
            foreach (long muxValue in ((BusLPDU)TchaInfo1MPX1).GetMultiplexorValues())
            {
                BusSignal.HasOverlappingBits(((BusLPDU)TchaInfo1MPX1).GetAllActiveSignalsFor(muxValue), (uint)muxValue, 8, true);
            }

            // Same loop pattern with 8 as the third argument.
            IBusLPDU PneuPeak1MPX5 = J1939BaseMessageDefinitions.getByCanID(418119422);
            foreach (long muxValue in ((BusLPDU)PneuPeak1MPX5).GetMultiplexorValues())
            {
                BusSignal.HasOverlappingBits(((BusLPDU)PneuPeak1MPX5).GetAllActiveSignalsFor(muxValue), (uint)muxValue, 8, true);
            }

            // Same per-value overlap check, for this CAN ID.
            IBusLPDU PbbMPX2 = J1939BaseMessageDefinitions.getByCanID(486411774);
            foreach (long muxValue in ((BusLPDU)PbbMPX2).GetMultiplexorValues())
            {
                BusSignal.HasOverlappingBits(((BusLPDU)PbbMPX2).GetAllActiveSignalsFor(muxValue), (uint)muxValue, 8, true);
            }

            // Last of the looked-up definitions checked per multiplexor value.
            IBusLPDU PCPBBMPX126 = J1939BaseMessageDefinitions.getByCanID(415956734);
            foreach (long muxValue in ((BusLPDU)PCPBBMPX126).GetMultiplexorValues())
            {
                BusSignal.HasOverlappingBits(((BusLPDU)PCPBBMPX126).GetAllActiveSignalsFor(muxValue), (uint)muxValue, 8, true);
            }


            #endregion

            #region Payload Read/Write
            // Eight bytes with (byte)multiplexorStart at index 3, where the 8-bit multiplexor at
            // 24 sits. The byte cast keeps only the low 8 bits, and 22 fits, as 111 would.
            byte[] multiplexPayload = new byte[] { 0x0F, 0xF0, 0x02, (byte)multiplexorStart, 0x0A, 0x00, 0xA0, 0x01 };
            // Decodes the multiplexed message from the payload. Which group of signals applies is
            // decided from the multiplexor byte set above.
            multiplexorMsg.ReadFromPayload(multiplexPayload);
            // Zero-filled eight-byte target for re-encoding the multiplexed message. Its content
            // is not compared afterwards.
            byte[] multiplexWritePayload = new byte[8];
            // Writes the multiplexed signals back. Only whether this runs without throwing
            // matters, since the output is not checked.
            multiplexorMsg.WriteToPayload(multiplexWritePayload);

            //wrong value
            byte[] wrongValue = new byte[] { 0x0F };
            // A one-byte payload for a message defined with 8 bytes. This call is outside any try,
            // so ReadFromPayload must tolerate a short input or the method stops here without
            // restoring the assert mode.
            multiplexorMsg.ReadFromPayload(wrongValue);

            //too small payload
            byte[] wrongPayload = new byte[1];
            // Any exception from writing into the one-byte buffer is swallowed by the empty catch,
            // so execution always reaches the restore below.
            try
            {
                // The target holds 1 byte while the message was constructed with 8, so the write
                // has far less room than the signals need.
                multiplexorMsg.WriteToPayload(wrongPayload);
            }
            catch { }
            #endregion
            // Gives back the assert mode saved at the start, so callers run under their own
            // setting again once the self test finishes.
            BusCodingMessages.AssertMode = assertModeBak;
        }
    }
}
