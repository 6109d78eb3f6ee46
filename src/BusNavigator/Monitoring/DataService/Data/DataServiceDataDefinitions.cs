/*
 * Holds plain data carriers for monitoring. A generic box lets several holders share one mutable
 * value. A CAN frame record keeps display captions on its public fields through DisplayString
 * attributes. CANDatagram also lists, in a static VirtualFields collection, extra named and typed
 * fields that the struct does not store itself, such as name, signals and timestamps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using System.Threading;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;

namespace torneTec.BusNavigator.Monitoring.DataService.Data {
    /// <summary>
    /// This class wraps up another object so you can pass them "by reference",
    /// ie allow the callee to modify the object that was passed in by the caller.
    /// </summary>
    public class Reference<T>
    {
        /// <summary>
        /// Value being wrapped
        /// </summary>
        public T value;

        /// <summary>
        /// Initializes an instance the Reference wrapper class for the given value.
        /// </summary>
        /// <param name="value">Value being wrapped for pass by reference.</param>
        public Reference(T value)
        {
            // The value sits in a public field, so every holder of the same Reference sees any
            // assignment made through it.
            this.value = value;
        }

    }


    /// <summary>
    /// Copying this struct duplicates the scalar fields but shares the rawBytes array, so byte
    /// changes made through one copy show in the others.
    /// </summary>
    public struct CANDatagram
    {
        [DisplayString("ID")]
        public UInt32 id;
        [DisplayString("ID Format")]
        public IdFormat idFormat;
        [DisplayString("Dir")]
        public Direction direction;
        /// <summary>
        /// frameType is the only field without a DisplayString caption.
        /// </summary>
        public CANFrameType frameType;
        [DisplayString("Bus Status")]
        public BusStatus busStatus;
        [DisplayString("Controller ID")]
        public Byte controllerID;
        [DisplayString("DLC")]
        public Byte dataLengthCode;
        [DisplayString("Online Time")]
        public double onlineTimestamp;
        [DisplayString("Application Time")]
        public double applicationTimestamp;
        [DisplayString("Delta Time")]
        public double deltatime;
        /// <summary>
        /// Its length is not checked against dataLengthCode, and both are stored exactly as given.
        /// </summary>
        [DisplayString("Data")]
        public Byte[] rawBytes;

        /// <summary>
        /// Parameter order differs from field order: controllerId and dataLengthCode come before
        /// direction, and busStatus and frameType come last. Callers must match arguments by
        /// position with care.
        /// </summary>
        public
        CANDatagram(UInt32 id, IdFormat idFormat, Byte controllerId, Byte dataLengthCode, Direction direction, double onlineTimestamp, double applicationTimestamp, double deltatime, Byte[] rawBytes, BusStatus busStatus, CANFrameType frameType)
        {
            this.id = id;
            this.idFormat = idFormat;
            this.direction = direction;
            this.frameType = frameType;
            this.busStatus = busStatus;
            this.controllerID = controllerId;
            this.dataLengthCode = dataLengthCode;
            this.onlineTimestamp = onlineTimestamp;
            this.applicationTimestamp = applicationTimestamp;
            this.deltatime = deltatime;
            this.rawBytes = rawBytes;
        }


        /// <summary>
        /// Each entry gives a type and a display name. Signals and SignalCount pass false as a
        /// third argument, and the two timestamp entries pass a third string instead. As a static
        /// initialiser, the list is built once and shared by all datagrams.
        /// </summary>
        public static IEnumerable<DataField> VirtualFields = new List<DataField>() {
            { new DataField(typeof(string), "Name") },
            { new DataField(typeof(CAN_Identifier), "Identifier") },
            { new DataField(typeof(string), "Controller Name") },
            { new DataField(typeof(Signal[]), "Signals", false) },
            { new DataField(typeof(int), "SignalCount", false) },
            { new DataField(typeof(DisplayColor), "Color") },
            { new DataField(typeof(int), "Database ID") },
            { new DataField(typeof(string), "Database Name") },
            { new DataField(typeof(double), "Monitor Time", "monitorTimestamp") },
            { new DataField(typeof(double), "Measurement Time", "measurementTimestamp") },
            { new DataField(typeof(string), "Blockset Type") },
            { new DataField(typeof(string), "Icon Name") },
            { new DataField(typeof(DateTime), "Date") },
            { new DataField(typeof(DateTime), "Time") },      
        };
    } // End CANDatagram Data Structure
} // End namespace
