#nullable enable

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile
{
    using System;

    /// <summary>
    /// Container for holding information about a log file section.
    /// </summary>
    public class LogFileSectionInfo
    {
        private readonly ulong numChars;

        private readonly ulong startPosition;

        private readonly LogFileVersion version;

        private readonly string date = string.Empty;

        private readonly int sectionIndex = -1;

        private readonly string time = string.Empty;

        private LogFileBusType busType;

        private ulong currentPosition;

        private double firstTimeStamp = -1;

        private double lastTimeStamp = -1;

        private ulong numFrames;

        /// <summary>
        /// Initializes a new instance of the <see cref="LogFileSectionInfo"/> class.
        /// </summary>
        /// <param name="sectionIndex">The log file section index counting from zero.</param>
        /// <param name="version">The log file version.</param>
        /// <param name="busType">The log file bustype.</param>
        /// <param name="numFrames">Number of frames of this section.</param>
        /// <param name="numChars">Number of chars of this section.</param>
        /// <param name="startPosition">The start position of this section.</param>
        /// <param name="time">The start time of this section.</param>
        /// <param name="date">The start date of this section.</param>
        /// <param name="firstTimeStamp">The normalized time of first frame of this section.</param>
        /// <param name="lastTimeStamp">The normalized time of last frame of this section.</param>
        public LogFileSectionInfo(
            int sectionIndex,
            LogFileVersion version,
            LogFileBusType busType,
            ulong numFrames,
            ulong numChars,
            ulong startPosition,
            string time,
            string date,
            double firstTimeStamp,
            double lastTimeStamp)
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
        /// Gets or Sets the bustype for this section.
        /// </summary>
        public LogFileBusType BusType
        {
            get => this.busType;

            set => this.busType = value;
        }

        /// <summary>
        /// Gets the complete information in text form.
        /// </summary>
        public string InfoText
        {
            get
            {
                return string.Format(
                    "Section:{0} Frames:{1} StartPos: {2} Chars:{3} Time:{4} Date:{5} FirstTimestamp:{6} LastTimestamp:{7} ",
                    this.SectionIndex,
                    this.NumFrames,
                    this.StartPosition,
                    this.NumChars,
                    this.Time,
                    this.Date,
                    this.FirstTimeStamp,
                    this.LastTimeStamp);
            }
        }

        /// <summary>
        /// Gets or sets the current parsing position if this section is beeing parsed.
        /// </summary>
        public ulong CurrentPosition
        {
            get => this.currentPosition;

            set => this.currentPosition = value;
        }

        /// <summary>
        /// Gets or sets the last time stamp of this section if known else -1.
        /// </summary>
        public double LastTimeStamp
        {
            get => this.lastTimeStamp;

            set => this.lastTimeStamp = value;
        }

        /// <summary>
        /// Gets or sets the first timestamp of this section if known else -1
        /// </summary>
        public double FirstTimeStamp
        {
            get => this.firstTimeStamp;

            set => this.firstTimeStamp = value;
        }

        /// <summary>
        /// Gets a value indicating whether this section is empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                switch (this.version)
                {
                    // For these formats, emptiness is decided by the frame count.
                    case LogFileVersion.BNV_CD_37:
                    case LogFileVersion.BNV_10:
                    case LogFileVersion.ASC_DEC_BASED_ABS_TIME:
                    case LogFileVersion.ASC_HEX_BASED_ABS_TIME:
                        return this.numFrames == 0;

                    case LogFileVersion.BNV_20:
                    case LogFileVersion.BNV_30:
                        switch (this.BusType)
                        {
                            case LogFileBusType.CAN:
                            case LogFileBusType.CANFD:
                            case LogFileBusType.LIN:
                                // For BNV 2.0 and 3.0, a section holding exactly 192 characters
                                // counts as empty. Any other bus type throws.
                                const ulong charsPerBnvSection = 192;
                                return this.numChars == charsPerBnvSection;

                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                }

                // Versions not listed above are always reported as empty.
                return true;
            }
        }

        /// <summary>
        /// Gets or sets the number of frames of this section.
        /// </summary>
        public ulong NumFrames
        {
            get => this.numFrames;

            set => this.numFrames = value;
        }

        /// <summary>
        /// Gets the start position of this section.
        /// </summary>
        public ulong StartPosition => this.startPosition;

        /// <summary>
        /// Gets the number of chars in this section.
        /// </summary>
        public ulong NumChars => this.numChars;

        /// <summary>
        /// Gets the time string of this section.
        /// </summary>
        public string Time => this.time;

        /// <summary>
        /// Gets the date string of this section.
        /// </summary>
        public string Date => this.date;

        /// <summary>
        /// Gets the section index of this section.
        /// </summary>
        public int SectionIndex => this.sectionIndex;
    }
}
