namespace torneTec.BusNavigator.BusNavigatorCommonTypes
{
    using System;


    /// <summary>
    /// This class represents meta information for a log file section
    /// </summary>
    public class LogFileSectionInfo
    {
        /// <summary>
        /// Zero based index of section
        /// </summary>
        private readonly int sectionIndex = -1;

        private readonly ulong numChars;
        private readonly ulong startPosition;
        private readonly string date = "";
        private readonly string time = "";
        private readonly LogFileVersion version;
        private LogFileBusType busType;
        private ulong currentPosition;
        /// <summary>
        /// Timestamps start at -1 until a real first or last event time is set.
        /// </summary>
        private double firstTimeStamp = -1;
        private double lastTimeStamp = -1;
        private ulong numFrames;


        /// <summary>
        /// Creates a new Instance of this class
        /// </summary>
        /// <param name="sectionIndex">zero based index of this section</param>
        /// <param name="version">The represented file version</param>
        /// <param name="busType">the type of the cluster trace</param>
        /// <param name="numFrames">Number of stored events in this section of the log file</param>
        /// <param name="numChars">Number of chars used by this section</param>
        /// <param name="startPosition">The start position in the string input stream of the log file</param>
        /// <param name="time">string containig the start time for this section</param>
        /// <param name="date">string containig the start date for this section</param>
        /// <param name="firstTimeStamp"></param>
        /// <param name="lastTimeStamp"></param>
        public LogFileSectionInfo(int sectionIndex, LogFileVersion version, LogFileBusType busType,
                                  ulong numFrames, ulong numChars, ulong startPosition, string time, string date,
                                  double firstTimeStamp, double lastTimeStamp)
        {
            this.sectionIndex = sectionIndex;
            this.version = version;
            this.busType = busType;
            this.numFrames = numFrames;
            this.numChars = numChars;
            this.startPosition = startPosition;
            this.time = time;
            this.date = date;
            this.firstTimeStamp = firstTimeStamp;
            this.lastTimeStamp = lastTimeStamp;
        }


        /// <summary>
        /// Represents the type of the bus trace
        /// </summary>
        public LogFileBusType BusType
        {
            get { return busType; }
            set { busType = value; }
        }


        /// <summary>
        /// A human readable string representating the meta information for this log file section
        /// </summary>
        public string InfoText
        {
            get
            {
                string info = "Section:" + SectionIndex + " Frames:" + NumFrames + " StartPos: " + StartPosition +
                              " Chars:" + NumChars + " Time:" + Time + " Date:" + Date +
                              " FirstTimestamp:" + FirstTimeStamp + " LastTimestamp:" + LastTimeStamp + " ";
                return info;
            }
        }


        /// <summary>
        /// Current position in this section of the stream
        /// </summary>
        public ulong CurrentPosition
        {
            get { return currentPosition; }
            set { currentPosition = value; }
        }


        /// <summary>
        /// timestamp of the last event stored in this section
        /// </summary>
        public double LastTimeStamp
        {
            get { return lastTimeStamp; }
            set { lastTimeStamp = value; }
        }


        /// <summary>
        /// timestamp of the first event stored in this section
        /// </summary>
        public double FirstTimeStamp
        {
            get { return firstTimeStamp; }
            set { firstTimeStamp = value; }
        }


        /// <summary>
        /// If this section is empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // How emptiness is judged depends on the log file version; unknown versions count
                // as empty.
                switch (version)
                {
                    case LogFileVersion.ASC_DEC_BASED_ABS_TIME:
                    case LogFileVersion.ASC_HEX_BASED_ABS_TIME:
                    case LogFileVersion.BNV_10:
                        return (numFrames == 0);
                    case LogFileVersion.BNV_20:
                        switch (BusType)
                        {
                            case LogFileBusType.CAN:
                            case LogFileBusType.LIN:
                                // In BNV_20 files, a section with no frames still occupies a fixed
                                // header size, 192 chars for CAN and LIN and 210 for FlexRay, so
                                // emptiness is decided by character count.
                                return (numChars == 192);
                            case LogFileBusType.FlexRay:
                                return (numChars == 210);
                            default:
                                // BNV_20 sections of any other bus type throw rather than report
                                // an empty state.
                                throw new ArgumentOutOfRangeException();
                        }
                    case LogFileVersion.BNV_CD_37:
                        return (numFrames == 0);
                }
                return true;
            }
        }


        /// <summary>
        /// number of frames stored in this section
        /// </summary>
        public ulong NumFrames
        {
            get { return numFrames; }
            set { numFrames = value; }
        }


        /// <summary>
        /// Start position of this section in th stream
        /// </summary>
        public ulong StartPosition
        {
            get { return startPosition; }
        }


        /// <summary>
        /// occupied chars in this section
        /// </summary>
        public ulong NumChars
        {
            get { return numChars; }
        }

        /// <summary>
        /// Start time of this section in log file
        /// </summary>
        public string Time
        {
            get { return time; }
        }

        /// <summary>
        /// Start date of this section in log file
        /// </summary>
        public string Date
        {
            get { return date; }
        }

        /// <summary>
        /// Zero based index of section
        /// </summary>
        public int SectionIndex
        {
            get { return sectionIndex; }
        }
    }
}
