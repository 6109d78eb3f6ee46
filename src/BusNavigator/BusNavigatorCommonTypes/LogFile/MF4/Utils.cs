/*
 * Helpers for reading CAN frames from an MF4 source. A frame counts as CAN FD only when EDL is set
 * and BRS is nonzero. Raw identifiers are split into an IDE flag and an 11-bit or 29-bit ID. BRS
 * values are mapped onto BitRateSwitch, and datagrams are filtered by frame type.
 */
using System;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.MF4
{
    // ReSharper disable once InconsistentNaming
    internal class Utils
    {
        /// <summary>
        /// The top bit of a raw data frame ID marks an extended identifier.
        /// </summary>
        public const uint IdeFlagMask = 0x80000000;
        public const uint IdExtendedMask = 0x1FFFFFFF;
        public const uint MaximumAllowedIdFor29Bit = 0x1FFFFFFF;
        public const uint IdStandardMask = 0x000007FF;
        public const uint MaximumAllowedIdFor11BitIdentifier = 0x000007FF;

        /// <summary>
        /// IsCan and AreCanChannelsPresent are the negation of this test, so an EDL frame whose BRS
        /// is zero counts as classic CAN.
        /// </summary>
        public static bool IsCanFd(MF4Access.CanDataFrame frame) => AreCanFdRequiredChannelsPresent(frame);
        public static bool IsCan(MF4Access.CanDataFrame frame) => !IsCanFd(frame);
        public static bool AreCanChannelsPresent(MF4Access.CanDataFrame frame) => !AreCanFdRequiredChannelsPresent(frame);

        public static bool AreCanFdRequiredChannelsPresent(MF4Access.CanDataFrame frame) => frame.EDL && frame.BRS != 0;

        public static bool IsExtendedIdentifier(uint frameId)
        {
            // This classifies by value alone: the flag bit is masked away, so 0x80000005 becomes 5
            // and counts as standard, while 0x800 exceeds 0x7FF and counts as extended.
            return IsFrameIdGreaterThanHighestAllowedIdFor11BitIdentifierAndLesserThanOrEqualToMaximumAllowedIdFor29BitIdentifier(frameId);
        }

        public static bool IsStandardIdentifier(uint frameId)
        {
            return !IsExtendedIdentifier(frameId);
        }

        private static bool IsFrameIdGreaterThanHighestAllowedIdFor11BitIdentifierAndLesserThanOrEqualToMaximumAllowedIdFor29BitIdentifier(uint frameId) 
        {
            var j1939FrameId = frameId & IdExtendedMask;
            return j1939FrameId > MaximumAllowedIdFor11BitIdentifier && !(j1939FrameId > MaximumAllowedIdFor29Bit);
        }

        /// <summary>
        /// Unlike IsExtendedIdentifier, this follows the IDE flag. For example, 0x80000005 yields 5
        /// through the 29-bit mask, while 0x900 without the flag is cut to 0x100 by the 11-bit
        /// mask.
        /// </summary>
        public static uint GetFrameId(uint dataFrameId)
        {
            if (IsExtendedIdentifierDefined(dataFrameId))
                return dataFrameId & IdExtendedMask;
            return dataFrameId & IdStandardMask;
        }

        public static bool IsExtendedIdentifierDefined(uint dataFrameId) => (dataFrameId & IdeFlagMask) != 0;

        public static BitRateSwitch GetBitRateSwitch(MF4Access.CanDataFrame dataFrame)
        {
            BitRateSwitch brs;
            // Only the three known BRS values map; any other value throws
            // ArgumentOutOfRangeException named "BRS".
            switch (dataFrame.BRS)
            {
                case MF4Access.Brs.BrsOff:
                    brs = BitRateSwitch.None;
                    break;
                case MF4Access.Brs.BrsSlow:
                    brs = BitRateSwitch.Slow;
                    break;
                case MF4Access.Brs.BrsFast:
                    brs = BitRateSwitch.Fast;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("BRS", "Invalid BRS enum value.");
            }

            return brs;
        }

        /// <summary>
        /// Only Data and Error frames pass; every other frame type is rejected.
        /// </summary>
        public static bool IsCanDataOrErrorDatagram(CANDatagram canDatagram)
        {
            return canDatagram.FrameType is CANFrameType.Data or CANFrameType.Error;
        }
    }
}
