/*
 * Round-trip checks for BusCoding: each helper codes every value at every listed bit count into
 * bytes with ToBytes. It passes those bytes through a Signal built with the same bit count at
 * position 0, then decodes the Signal's raw value with SourceValue and asserts that the original
 * value comes back. The three helpers differ only in integer type and in the byte length given to
 * ReadFromPayload. Every width is paired with every value, so 3 widths and 4 values give 12
 * checks.
 */
using System;
using torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding;

namespace torneTec.BusCodingLib
{
    /// <summary>
    /// A class that implements the BusCoding interface
    /// allowing source values to be coded into byte packets
    /// </summary>
    public partial class BusCoding : IBusCoding
    {
        private static void int16PaddingAux(byte[] bitArray, short[] valArray)
        {
            for (int i = 0; i < bitArray.Length; i++)
            {
                for (int k = 0; k < valArray.Length; k++)
                {
                    BusCoding test = new BusCoding(string.Empty, BusCodingDataType.INT16, bitArray[i], "[x]");
                    byte[] bytes = test.ToBytes(valArray[k], BusCodingDataType.INT16);
                    Signal signal = new Signal(0, bitArray[i], false, true, BitCountingType.SawtoothLSB);
                    // The 2 matches the size of an Int16 in bytes.
                    signal.ReadFromPayload(bytes, 2);
                    byte[] raw = signal.GetRawValue();
                    // The message names only the helper, not the bit count or value that failed.
                    BusCodingMessages.Assert((Int16)test.SourceValue(raw) == valArray[k], "int16PaddingAux failed.");
                }
            }
        }

        private static void int32PaddingAux(byte[] bitArray, int[] valArray)
        {
            for (int i = 0; i < bitArray.Length; i++)
            {
                for (int k = 0; k < valArray.Length; k++)
                {
                    BusCoding test = new BusCoding(string.Empty, BusCodingDataType.INT32, bitArray[i], "[x]");
                    byte[] bytes = test.ToBytes(valArray[k], BusCodingDataType.INT32);
                    Signal signal = new Signal(0, bitArray[i], false, true, BitCountingType.SawtoothLSB);
                    // The 4 matches the size of an Int32 in bytes.
                    signal.ReadFromPayload(bytes, 4);
                    byte[] raw = signal.GetRawValue();
                    BusCodingMessages.Assert((Int32)test.SourceValue(raw) == valArray[k], "int32PaddingAux failed.");
                }
            }
        }

        private static void int64PaddingAux(byte[] bitArray, long[] valArray)
        {
            for (int i = 0; i < bitArray.Length; i++)
            {
                for (int k = 0; k < valArray.Length; k++)
                {
                    BusCoding test = new BusCoding(string.Empty, BusCodingDataType.INT64, bitArray[i], "[x]");
                    byte[] bytes = test.ToBytes(valArray[k], BusCodingDataType.INT64);
                    Signal signal = new Signal(0, bitArray[i], false, true, BitCountingType.SawtoothLSB);
                    // The 8 matches the size of an Int64 in bytes.
                    signal.ReadFromPayload(bytes, 8);
                    byte[] raw = signal.GetRawValue();
                    BusCodingMessages.Assert((Int64)test.SourceValue(raw) == valArray[k], "int64PaddingAux failed.");
                }
            }
        }
    }
}
