using System;
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.ASC.ParserTypes;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.ASC.Parser
{
    /// <summary>
    /// Implements all handler methods for the <see cref="ASCParser"/> class.
    /// You can derive a new class from this one in order to implement your
    /// own handling of the ASC events. 
    /// </summary>
    public class ASCHandler
    {
        #region Methods

        /// <summary>
        /// Handles CAN data frame events.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <param name="id">The CAN Id of the message.</param>
        /// <param name="direction">The message direction.</param>
        /// <param name="dlc">The data length code o the message.</param>
        /// <param name="data">The messages data.</param>
        /// <param name="messageFlags">Flags specifying type of <see cref="ASCParserMessageEntry"/> item.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleMessage(double time, string channel, uint id, Direction direction, byte dlc, byte[] data, MessageFlags messageFlags)
        {
            // Default is to accept the record and keep reading, so a derived class only needs to
            // override the kinds it cares about. Returning false from any handler asks the parser
            // to stop reading the rest of the file.
            return true;
        }


        /// <summary>
        /// Handles CAN data frame events.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <param name="id">The CAN Id of the message.</param>
        /// <param name="direction">The message direction.</param>
        /// <param name="dlc">The data length code o the message.</param>
        /// <param name="data">The messages data.</param>
        /// <param name="messageDuration">The message's duration in a CAN message occupies on the bus.</param>
        /// <param name="messageLength">The message length, i.e. the number of bits in the CAN message</param>
        /// <param name="messageFlags">Flags specifying type of <see cref="ASCParserMessageEntry"/> item.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleMessage(double time, string channel, uint id, Direction direction, byte dlc, byte[] data, uint messageDuration, uint messageLength, MessageFlags messageFlags)
        {
            // This overload adds the bus duration and bit count. Overloads do not chain to each
            // other, so overriding only the shorter one does not make the parser call it when a
            // record carries these extra fields.
            return true;
        }

        /// <summary>
        /// Handles CAN data frame events.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <param name="id">The CAN Id of the message.</param>
        /// <param name="direction">The message direction.</param>
        /// <param name="dlc">The data length code o the message.</param>
        /// <param name="data">The messages data.</param>
        /// <param name="messageDuration">The message's duration in a CAN message occupies on the bus.</param>
        /// <param name="messageLength">The message length, i.e. the number of bits in the CAN message</param>
        /// <param name="idNum">Numeric  representation of ID at the beginning of the line.</param>
        /// <param name="messageFlags">Flags specifying type of <see cref="ASCParserMessageEntry"/> item.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleMessage(double time, string channel, uint id, Direction direction, byte dlc, byte[] data, uint messageDuration, uint messageLength, ulong idNum, MessageFlags messageFlags)
        {
            // The id and idNum are separate parameters: id is the CAN identifier, while idNum is
            // the numeric form of the leading ID text of the line, so they need not be equal.
            // Continuing by default keeps unhandled data frames from stopping the parse.
            return true;
        }


        /// <summary>
        /// Handles CAN data frame events in extended format.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <param name="extendedId">The CAN Id of the message.</param>
        /// <param name="direction">The message direction.</param>
        /// <param name="dlc">The data length code o the message.</param>
        /// <param name="data">The messages data.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleExtendedMessage(double time, string channel, uint extendedId, Direction direction, byte dlc, byte[] data, MessageFlags messageFlags)
        {
            // This is the extended identifier variant of the data frame callback. It is a separate
            // method from HandleMessage, so a handler that wants every data frame has to override
            // both families.
            return true;
        }


        /// <summary>
        /// Handles CAN data frame events in extended format.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <param name="extendedId">The CAN Id of the message.</param>
        /// <param name="direction">The message direction.</param>
        /// <param name="dlc">The data length code o the message.</param>
        /// <param name="data">The messages data.</param>
        /// <param name="messageDuration">The message's duration in a CAN message occupies on the bus.</param>
        /// <param name="messageLength">The message length, i.e. the number of bits in the CAN message</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleExtendedMessage(double time, string channel, uint extendedId, Direction direction, byte dlc, byte[] data, uint messageDuration, uint messageLength, MessageFlags messageFlags)
        {
            // This has the same fields as the matching HandleMessage overload, with the identifier
            // taken as an extended id. The default only lets parsing continue.
            return true;
        }


        /// <summary>
        /// Handles CAN data frame events in extended format.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <param name="extendedId">The CAN Id of the message.</param>
        /// <param name="direction">The message direction.</param>
        /// <param name="dlc">The data length code o the message.</param>
        /// <param name="data">The messages data.</param>
        /// <param name="messageDuration">The message's duration in a CAN message occupies on the bus.</param>
        /// <param name="messageLength">The message length, i.e. the number of bits in the CAN message</param>
        /// <param name="extendedIdNum">Numeric  representation of ID and '#' at the beginning of the line.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleExtendedMessage(double time, string channel, uint extendedId, Direction direction, byte dlc, byte[] data, uint messageDuration, uint messageLength, ulong extendedIdNum, MessageFlags messageFlags)
        {
            // Here extendedIdNum is the numeric form of the ID and '#' text at the start of the
            // line. It stays independent of extendedId, so overrides should not assume the two
            // match.
            return true;
        }

        /// <summary>
        /// Handles CAN remote frame events.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <param name="id">The CAN Id of the message.</param>
        /// <param name="direction">The message direction.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleRemoteFrame(double time, string channel, uint id, Direction direction)
        {
            // A remote frame carries no data array and no DLC in this overload. Returning true
            // skips it silently.
            return true;
        }

        /// <summary>
        /// Handles CAN remote frame events.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <param name="id">The CAN Id of the message.</param>
        /// <param name="direction">The message direction.</param>
        /// <param name="messageDuration">The message's duration in a CAN message occupies on the bus.</param>
        /// <param name="messageLength">The message length, i.e. the number of bits in the CAN message</param>
        /// <param name="extendedIdNum">Numeric  representation of ID and '#' at the beginning of the line.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleRemoteFrame(double time, string channel, uint id, Direction direction, uint messageDuration, uint messageLength, ulong extendedIdNum)
        {
            // This is the remote frame variant with bus timing and the numeric line ID but still
            // no DLC. Only one overload gets the DLC.
            return true;
        }

        /// <summary>
        /// Handles CAN remote frame events.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <param name="id">The CAN Id of the message.</param>
        /// <param name="direction">The message direction.</param>
        /// <param name="dlc">DLC value of remote frame.</param>
        /// <param name="messageDuration">The message's duration in a CAN message occupies on the bus.</param>
        /// <param name="messageLength">The message length, i.e. the number of bits in the CAN message</param>
        /// <param name="extendedIdNum">Numeric  representation of ID and '#' at the beginning of the line.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleRemoteFrame(double time, string channel, uint id, Direction direction, byte dlc, uint messageDuration, uint messageLength, ulong extendedIdNum)
        {
            // This is the only remote frame overload that receives the DLC. A remote frame has no
            // payload, so the DLC is the only length information it reports.
            return true;
        }

        /// <summary>
        /// Error frame events.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleErrorFrame(double time, string channel)
        {
            // An error frame with only a time and channel. Returning true lets the parser treat it
            // like any other record.
            return true;
        }

        /// <summary>
        /// Error frame event.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <param name="ecc">The error code contained in the ASC.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleErrorFrame(double time, string channel, uint ecc)
        {
            // This overload adds the error code field read from the file. The value is handed
            // through as a uint with no check on its range here.
            return true;
        }

        /// <summary>
        /// Handles error frames with CANcore extended format.
        /// </summary>
        /// <param name="time">The timestamp of the error message in seconds since the start of the measurement.</param>
        /// <param name="channel">The channel.</param>
        /// <param name="flags">The flags field variable value.</param>
        /// <param name="codeExt">The code ext field variable value.</param>
        /// <param name="code">The code field variable value.</param>
        /// <param name="id">The id field variable value.</param>
        /// <param name="dlc">The dlc field variable value.</param>
        /// <param name="position">The position field variable value.</param>
        /// <param name="length">The length field variable value.</param>
        /// <returns>True if parsing should continue, false to cancel.</returns> 
        public virtual bool HandleErrorFrameWCANCore(double time, string channel, ulong flags, ulong codeExt, ulong code, uint id, byte dlc, ulong position, ulong length)
        {
            // The CANcore error frame fields come as raw numbers, and no decoding of flags or
            // codes happens in this base class. Returning false cancels parsing in the same way as
            // the other handlers.
            return true;
        }

        /// <summary>
        /// Bus statistics events.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <param name="statNumber">The bus statistics number.</param>
        /// <param name="statNumber2">The bus statistics number 2.</param>
        /// <param name="statNumber3">The bus statistics number 3.</param>
        /// <param name="statNumber4">The bus statistics number 4.</param>
        /// <param name="statNumber5">The bus statistics number 5.</param>
        /// <param name="statNumber6">The bus statistics number 6.</param>
        /// <param name="statPercent">The bus statistics percent.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleBusStatistics(double time, string channel, uint statNumber, uint statNumber2, uint statNumber3, uint statNumber4, uint statNumber5, uint statNumber6, double statPercent)
        {
            // The six counters and the percentage are forwarded unchanged, and this base class
            // places no limit on their range.
            return true;
        }

        /// <summary>
        /// Handles error events.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <param name="error">The complete error text.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleError(double time, string channel, string error)
        {
            // The error text is passed whole and unsplit. Overrides must parse it themselves if
            // they need its parts.
            return true;
        }


        /// <summary>
        /// Handles error events.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <param name="error">The complete error text.</param>
        /// <param name="txErrorCount">TX error counter</param>
        /// <param name="rxErrorCount">RX error counter</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleError(double time, string channel, string error, uint txErrorCount, uint rxErrorCount)
        {
            // This overload adds the TX and RX error counters next to the full error text.
            return true;
        }


        /// <summary>
        /// Overload frame events.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleOverloadFrame(double time, string channel)
        {
            // An overload frame is accepted and ignored by default.
            return true;
        }

        /// <summary>
        /// Reset events.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleResetEvent(double time, string channel)
        {
            // A reset event is accepted and ignored by default.
            return true;
        }

        /// <summary>
        /// Bit timing changed events.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <param name="baudrateBps">The baudrate in bps.</param>
        /// <param name="baudrateTseg1">The baudrate TSEG1.</param>
        /// <param name="baudrateTseg2">The baudrate TSEG2.</param>
        /// <param name="baudratePrescaler">The baudrate prescaler.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleBitTimingChangedEvent(double time, string channel, uint baudrateBps, uint baudrateTseg1, uint baudrateTseg2, uint baudratePrescaler)
        {
            // The baud rate and its timing values come separately for classic CAN. For FD,
            // HandleCanFDBitTimingChangedEvent reports the arbitration and data phases apart.
            return true;
        }

        /// <summary>
        /// Handles CAN-FD message events.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <remarks>This is a backwards compatibility method.</remarks>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="id">The CAN Id of the message.</param>
        /// <param name="direction">The message direction.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <param name="bitRateSwitch">1 if the BRS bit is set to logical 1, i.e. FD frame with bit rate switching, otherwise 0.</param>
        /// <param name="errorStateIndicator">1 if the ESI bit of an FD frame was set to logical 1 (active error), otherwise 0</param>
        /// <param name="dlc">The data length code o the message.</param>
        /// <param name="dataLength">The length of the data field.</param>
        /// <param name="data">The messages data.</param>
        /// <param name="messageFlags">Flags specifying type of <see cref="ASCParserMessageEntry"/> item.</param>
        /// <param name="messageDuration">The message's duration in a CAN message occupies on the bus.</param>
        /// <param name="messageLength">The message length, i.e. the number of bits in the CAN message</param>
        /// <param name="idNum">Numeric  representation of ID at the beginning of the line.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleCanFDMessageEvent_Pre_v8_0_SP3(double time, string channel, uint id, Direction direction, byte bitRateSwitch, byte errorStateIndicator, byte dlc, byte dataLength, byte[] data, MessageFlags messageFlags, uint messageDuration, uint messageLength, ulong idNum)
        {
            // This is kept for the older FD line layout. Newer layouts arrive through the _v8_1
            // and _v8_5 methods instead, so an override here sees only the older lines. The dlc
            // and dataLength are separate values: for FD the DLC is a code, not the byte count.
            return true;
        }

        /// <summary>
        /// Handles CAN-FD message events in extended format.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <remarks>This is a backwards compatibility method.</remarks>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="extendedId">The CAN Id of the message.</param>
        /// <param name="direction">The message direction.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <param name="bitRateSwitch">1 if the BRS bit is set to logical 1, i.e. FD frame with bit rate switching, otherwise 0.</param>
        /// <param name="errorStateIndicator">1 if the ESI bit of an FD frame was set to logical 1 (active error), otherwise 0</param>
        /// <param name="dlc">The data length code o the message.</param>
        /// <param name="dataLength">The length of the data field.</param>
        /// <param name="data">The messages data.</param>
        /// <param name="messageFlags">Flags specifying type of <see cref="ASCParserMessageEntry"/> item.</param>
        /// <param name="messageDuration">The message's duration in a CAN message occupies on the bus.</param>
        /// <param name="messageLength">The message length, i.e. the number of bits in the CAN message</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleCanFDMessageEventExt_Pre_v8_0_SP3(double time, string channel, uint extendedId, Direction direction, byte bitRateSwitch, byte errorStateIndicator, byte dlc, byte dataLength, byte[] data, MessageFlags messageFlags, uint messageDuration, uint messageLength, ulong extendedIdNum)
        {
            // This is the older FD layout for extended IDs. It has the same split between the DLC
            // code and dataLength as the standard ID variant.
            return true;
        }


        /// <summary>
        /// Handles CAN-FD message events.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <param name="direction">The message direction.</param>
        /// <param name="id">The CAN Id of the message.</param>
        /// <param name="symbolicName">The symbolic name of the message.</param>
        /// <param name="bitRateSwitch">1 if the BRS bit is set to logical 1, i.e. FD frame with bit rate switching, otherwise 0.</param>
        /// <param name="errorStateIndicator">1 if the ESI bit of an FD frame was set to logical 1 (active error), otherwise 0</param>
        /// <param name="dlc">The data length code o the message.</param>
        /// <param name="dataLength">The length of the data field.</param>
        /// <param name="data">The messages data.</param>
        /// <param name="messageDuration">The message's duration in a CAN message occupies on the bus.</param>
        /// <param name="messageLength">The message length, i.e. the number of bits in the CAN message.</param>
        /// <param name="flags2">'Flags2' variable.</param>
        /// <param name="crc">'CRC' variable.</param>
        /// <param name="bitTimingConfArb">The bit timing configuration arbitration phase.</param> 
        /// <param name="bitTimingConfData">The bit timing configuration data phase.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleCanFDMessageEvent_v8_1(double time, string channel, Direction direction, uint id, string symbolicName, byte bitRateSwitch, byte errorStateIndicator, byte dlc, byte dataLength, byte[] data, uint messageDuration, uint messageLength, ulong flags2, ulong crc, uint bitTimingConfArb, uint bitTimingConfData)
        {
            // This FD layout adds the symbolic name, flags2, the CRC and the two bit timing
            // configurations. The parameter order differs from the older FD methods, with
            // direction placed before id, so check the order when overriding.
            return true;
        }

        /// <summary>
        /// Handles CAN-FD message events.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <param name="direction">The message direction.</param>
        /// <param name="id">The CAN Id of the message.</param>
        /// <param name="symbolicName">The symbolic name of the message.</param>
        /// <param name="bitRateSwitch">1 if the BRS bit is set to logical 1, i.e. FD frame with bit rate switching, otherwise 0.</param>
        /// <param name="errorStateIndicator">1 if the ESI bit of an FD frame was set to logical 1 (active error), otherwise 0</param>
        /// <param name="dlc">The data length code o the message.</param>
        /// <param name="dataLength">The length of the data field.</param>
        /// <param name="data">The messages data.</param>
        /// <param name="messageDuration">The message's duration in a CAN message occupies on the bus.</param>
        /// <param name="messageLength">The message length, i.e. the number of bits in the CAN message</param>
        /// <param name="flags2">'Flags2' variable.</param>
        /// <param name="crc">'CRC' variable.</param>
        /// <param name="bitTimingConfArb">The bit timing configuration arbitration phase.</param> 
        /// <param name="bitTimingConfData">The bit timing configuration data phase.</param>
        /// <param name="bitTimingConfExtArb">The bit timing configuration arbitration phase.</param> 
        /// <param name="bitTimingConfExtData">The bit timing configuration data phase.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleCanFDMessageEvent_v8_5(double time, string channel, Direction direction, uint id, string symbolicName, byte bitRateSwitch, byte errorStateIndicator, byte dlc, byte dataLength, byte[] data, uint messageDuration, uint messageLength, ulong flags2, ulong crc, uint bitTimingConfArb, uint bitTimingConfData, uint bitTimingConfExtArb, uint bitTimingConfExtData)
        {
            // This layout extends _v8_1 with the extended bit timing values for the arbitration
            // and data phases. It is a separate method, so overriding only _v8_1 does not catch
            // lines in this layout.
            return true;
        }

        /// <summary>
        /// Handles CAN-FD message events in extended format.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <param name="direction">The message direction.</param>
        /// <param name="extendedId">The CAN Id of the message.</param>
        /// <param name="symbolicName">The symbolic name of the message.</param>
        /// <param name="bitRateSwitch">1 if the BRS bit is set to logical 1, i.e. FD frame with bit rate switching, otherwise 0.</param>
        /// <param name="errorStateIndicator">1 if the ESI bit of an FD frame was set to logical 1 (active error), otherwise 0</param>
        /// <param name="dlc">The data length code o the message.</param>
        /// <param name="dataLength">The length of the data field.</param>
        /// <param name="data">The messages data.</param>
        /// <param name="messageDuration">The message's duration in a CAN message occupies on the bus.</param>
        /// <param name="messageLength">The message length, i.e. the number of bits in the CAN message</param>
        /// <param name="flags2">'Flags2' variable.</param>
        /// <param name="bitTimingConfArb">The bit timing configuration arbitration phase.</param> 
        /// <param name="bitTimingConfData">The bit timing configuration data phase.</param>
        /// <param name="crc">'CRC' variable.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleCanFDMessageEventExt_v8_1(double time, string channel, Direction direction, uint extendedId, string symbolicName, byte bitRateSwitch, byte errorStateIndicator, byte dlc, byte dataLength, byte[] data, uint messageDuration, uint messageLength, ulong flags2, ulong crc, uint bitTimingConfArb, uint bitTimingConfData)
        {
            // This is the extended ID counterpart of HandleCanFDMessageEvent_v8_1, with the same
            // field order.
            return true;
        }

        /// <summary>
        /// Handles CAN-FD message events in extended format.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <param name="direction">The message direction.</param>
        /// <param name="extendedId">The CAN Id of the message.</param>
        /// <param name="symbolicName">The symbolic name of the message.</param>
        /// <param name="bitRateSwitch">1 if the BRS bit is set to logical 1, i.e. FD frame with bit rate switching, otherwise 0.</param>
        /// <param name="errorStateIndicator">1 if the ESI bit of an FD frame was set to logical 1 (active error), otherwise 0</param>
        /// <param name="dlc">The data length code o the message.</param>
        /// <param name="dataLength">The length of the data field.</param>
        /// <param name="data">The messages data.</param>
        /// <param name="messageDuration">The message's duration in a CAN message occupies on the bus.</param>
        /// <param name="messageLength">The message length, i.e. the number of bits in the CAN message</param>
        /// <param name="flags2">'Flags2' variable.</param>
        /// <param name="bitTimingConfArb">The bit timing configuration arbitration phase.</param> 
        /// <param name="bitTimingConfData">The bit timing configuration data phase.</param>
        /// <param name="crc">'CRC' variable.</param>
        /// <param name="bitTimingConfExtArb">The bit timing configuration arbitration phase.</param> 
        /// <param name="bitTimingConfExtData">The bit timing configuration data phase.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleCanFDMessageEventExt_v8_5(double time, string channel, Direction direction, uint extendedId, string symbolicName, byte bitRateSwitch, byte errorStateIndicator, byte dlc, byte dataLength, byte[] data, uint messageDuration, uint messageLength, ulong flags2, ulong crc, uint bitTimingConfArb, uint bitTimingConfData, uint bitTimingConfExtArb, uint bitTimingConfExtData)
        {
            // This is the extended ID counterpart of HandleCanFDMessageEvent_v8_5, which includes
            // the extended bit timing values.
            return true;
        }

        /// <summary>
        /// Handles CAN-FD error frame events.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <param name="direction">The message direction.</param>
        /// <param name="rest">The remaining part of the CAN-FD error frame.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleCanFDErrorFrame(double time, string channel, Direction direction, string rest)
        {
            // The rest of the FD error frame line arrives unparsed in rest, so all field decoding
            // is left to overrides.
            return true;
        }

        /// <summary>
        /// CAN-FD bit timing change events.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="time">The message offset in seconds relative to the timer start.</param>
        /// <param name="channel">The channel of the event.</param>
        /// <param name="baudrateArbBps">The baudrate in bps bit rate arbitration phase.</param>
        /// <param name="baudrateArbTseg1">The baudrate tSeg1 bit rate arbitration phase.</param>
        /// <param name="baudrateArbTseg2">The baudrate tSeg2 bit rate arbitration phase.</param>
        /// <param name="baudrateArbPrescaler">The baudrate prescaler bit rate arbitration phase.</param>
        /// <param name="baudrateDataBps">The baudrate in bps bit rate data phase.</param>
        /// <param name="baudrateDataTseg1">The baudrate tSeg1 bit rate data phase.</param>
        /// <param name="baudrateDataTseg2">The baudrate tSeg2 bit rate data phase.</param>
        /// <param name="baudrateDataPrescaler">The baudrate prescaler bit rate data phase.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleCanFDBitTimingChangedEvent(double time, string channel, uint baudrateArbBps, uint baudrateArbTseg1, uint baudrateArbTseg2, uint baudrateArbPrescaler, uint baudrateDataBps, uint baudrateDataTseg1, uint baudrateDataTseg2, uint baudrateDataPrescaler)
        {
            // The arbitration phase and data phase timings come as two groups of four: bps, tSeg1,
            // tSeg2 and prescaler.
            return true;
        }

        /// <summary>
        /// Handles the header record line 1.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="dateTime">The starting point of the measurement.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleHeader1(DateTime dateTime)
        {
            // This receives the start of the measurement from the first header line. Timestamps
            // elsewhere are offsets in seconds from the timer start.
            return true;
        }

        /// <summary>
        /// Handles the header record line 2.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="numberFormat">The number format used in the ASC file.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleHeader2(NumberFormat numberFormat)
        {
            // This receives the number format declared in the second header line.
            return true;
        }


        /// <summary>
        /// Handles the header record 3 with logged events.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleHeader3Events()
        {
            // This is the third header line in the form that states events are logged. It is
            // exclusive with HandleHeader3NoEvents.
            return true;
        }

        /// <summary>
        /// Handles the header record 3 without logged events.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleHeader3NoEvents()
        {
            // This is the third header line in the form without logged events.
            return true;
        }

        /// <summary>
        /// Handles the begin trigger record line.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="dateTime">The starting point of the following measurement.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleBeginTrigger(DateTime dateTime)
        {
            // The begin trigger carries the start time of the measurement that follows it. A file
            // may contain several trigger blocks.
            return true;
        }
        /// <summary>
        /// Handles the end trigger record line.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleEndTrigger()
        {
            // This marks the end of a trigger block, and it carries no data.
            return true;
        }
        /// <summary>
        /// Handles the version of the ASC file.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="version">The version of the ASC file.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleVersion(Version version)
        {
            // This receives the file format version number.
            return true;
        }
        /// <summary>
        /// Handles the comments in the ASC file.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="comment">The comment in the ASC file.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleComment(string comment)
        {
            // The comment text is handed over as it was read.
            return true;
        }

        /// <summary>
        /// Handles the torneTec bus status in the ASC file.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="time">The timestamp of the bus status message in seconds since the start of the measurement.</param>
        /// <param name="busStatusChannel">The bus channel where the bus status message occurs.</param>
        /// <param name="busState">Contains the current bus controller status(1: error-active, 2: error-passive, 3: bus-off).</param>
        /// <param name="txErrorCount">TX error counter.</param>
        /// <param name="rxErrorCount">RX error counter.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleBusStatusFrame(double time, string busStatusChannel, uint busState, uint txErrorCount, uint rxErrorCount)
        {
            // The busState value is coded as 1 for error active, 2 for error passive and 3 for bus
            // off. This differs from the legacy handler, where the coding starts at 0.
            return true;
        }

        /// <summary>
        /// Handles the torneTec bus status in the ASC file in case of legacy torneTec ASC file format.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <remarks>In case of the legacy torneTec ASC file format the timestamp and the bus channel are not part of the BUSSTATUS Frame, 
        /// in this case there are empty strings. The timestamp and the bus channel has to be identified in the after processing.</remarks>
        /// <param name="time">The timestamp of the bus status message in seconds since the start of the measurement.</param>
        /// <param name="channel">Contains the avaliable bus channel numbers seperated by blanks.</param>
        /// <param name="rxErrorCount">RX error counter.</param>
        /// <param name="txErrorCount">TX error counter.</param>
        /// <param name="busState">Contains the current bus controller status in hexadecimal notation (0: Error Active, 1: Error Warning, 2: Error Passive, 3: Busoff).</param>
        /// <param name="busload">The bus load.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleBusStatusFrameTorneTecLegacy(double time, string channel, uint rxErrorCount, uint txErrorCount, uint busState, double busload)
        {
            // In the legacy layout the time and channel come as empty strings and must be resolved
            // afterwards. Here busState starts at 0, where 0 means error active, and rx comes
            // before tx, the reverse of HandleBusStatusFrame.
            return true;
        }

        /// <summary>
        /// Handles bus statistic frame events.
        /// Override this method in the derived class to implement
        /// your specific handling.
        /// </summary>
        /// <param name="BusStatisticFrame">The records from the event busStatistics.
        /// Contains the available bus channel numbers and the bus status values
        /// from CAN 1 to CAN 30.</param>
        /// <returns>true, if the parser should continue;
        ///          false, if the parser should abort the operation.</returns>
        public virtual bool HandleBusStatisticFrame(string BusStatisticFrame)
        {
            // The whole statistics record arrives as a single string, and any parsing of it is
            // left to overrides.
            return true;
        }
        #endregion
    }
}
