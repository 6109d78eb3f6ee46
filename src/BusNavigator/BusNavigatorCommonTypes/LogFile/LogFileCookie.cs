/*
 * Carries the state of one log file between the calls that analyse, read or write it: path, append
 * flag, format version, bus type, per-section info keyed by section index, header stream position
 * and collected errors. AddErrorMessage is the only code here that sets LastError, and it also
 * switches State to ERROR. IsCsv, IsPcapng and IsAsc derive the file family from Version alone.
 * getCopy and CopyTo give the copy its own dictionary and error list, so adding to either side
 * afterwards leaves the other unchanged.
 */
using System;
using System.Collections.Generic;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile;

public class LogFileCookie
{
    public LogFileCookie(string logFilePath)
    {
        this.logFilePath = logFilePath;
    }

    public LogFileCookie(string logFilePath, bool append, LogFileVersion version, LogFileBusType busType) : this(logFilePath)
    {
        LogFilePath = logFilePath;
        Append = append;
        Version = version;
        BusType = busType;
    }

    private bool append;

    private LogFileBusType busType;

    private long headerStreamPos;

    /// <summary>
    /// Starts as NONE, the enum's first member and default value.
    /// </summary>
    private LogFileCookieErrorEnum lastError;

    private string logFilePath;

    /// <summary>
    /// Starts as INIT, the enum's first member.
    /// </summary>
    private LogFileCookieStateEnum state;

    private LogFileVersion version;

    private List<string> errorMessages = [];

    private Dictionary<int, LogFileSectionInfo> sectionInfoDict = [];

    /// <summary>
    /// Stays at 0.0.0 until something assigns AscFileVersion.
    /// </summary>
    private Version ascFileVersion = new(0, 0, 0);

    public bool IsExternalDataSource { get; set; }

    public Dictionary<int, LogFileSectionInfo> SectionInfos => sectionInfoDict;

    public LogFileCookieStateEnum State { get => state; set => state = value; }

    public LogFileVersion Version { get => version; set => version = value; }

    public Version AscFileVersion { get => ascFileVersion; set => ascFileVersion = value; }

    public LogFileBusType BusType { get => busType; set => busType = value; }

    public string LogFilePath { get => logFilePath; set => logFilePath = value; }

    /// <summary>
    /// Counts distinct section indexes, because SetSectionInfo replaces rather than adds when an
    /// index repeats.
    /// </summary>
    public int NumSections => SectionInfos.Count;

    public bool Append { get => append; set => append = value; }

    public long HeaderStreamPos { get => headerStreamPos; set => headerStreamPos = value; }

    public LogFileCookieErrorEnum LastError => lastError;

    public List<string> ErrorMessages => errorMessages;

    /// <summary>
    /// Only the four BNV versions count as CSV. Every other version, for example PCAPNG_10 or the
    /// two ASC versions, gives false.
    /// </summary>
    public bool IsCsv => Version switch
    {
        LogFileVersion.BNV_10 or LogFileVersion.BNV_CD_37 or LogFileVersion.BNV_20 or LogFileVersion.BNV_30 => true,
        _ => false,
    };

    public bool IsPcapng => Version switch
    {
        LogFileVersion.PCAPNG_10 => true,
        _ => false,
    };

    public bool IsAsc => Version switch
    {
        LogFileVersion.ASC_HEX_BASED_ABS_TIME => true,
        LogFileVersion.ASC_DEC_BASED_ABS_TIME => true,
        _ => false,
    };

    public bool HasCANFDFrames { get; set; }
    public Ethernet.IEthernetAdapterCapabilities EthAdapterCapabilities { get; set; }

    /// <summary>
    /// Goes through the four-argument constructor, then sets the private fields in the initializer.
    /// lastError, AscFileVersion and the auto-properties keep their defaults in the new object.
    /// </summary>
    public LogFileCookie getCopy()
    {
        return new LogFileCookie(logFilePath, append, version, busType)
        {
            state = state,
            sectionInfoDict = new Dictionary<int, LogFileSectionInfo>(sectionInfoDict),
            headerStreamPos = headerStreamPos,
            errorMessages = new List<string>(errorMessages)
        };
    }

    /// <summary>
    /// Overwrites the target's fields in place and gives it new collections, so the two cookies
    /// never share one dictionary or list afterwards.
    /// </summary>
    public void CopyTo(LogFileCookie copy)
    {
        copy.logFilePath = logFilePath;
        copy.append = append;
        copy.version = version;
        copy.busType = busType;
        copy.state = state;
        copy.sectionInfoDict = new Dictionary<int, LogFileSectionInfo>(sectionInfoDict);
        copy.headerStreamPos = headerStreamPos;
        copy.errorMessages = new List<string>(errorMessages);
    }

    /// <summary>
    /// Keeps at most one entry per SectionIndex. A second info for index 2, for example, replaces
    /// the first instead of throwing a duplicate-key error.
    /// </summary>
    public void SetSectionInfo(LogFileSectionInfo si)
    {
        if (SectionInfos.ContainsKey(si.SectionIndex))
            SectionInfos[si.SectionIndex] = si;
        else
            SectionInfos.Add(si.SectionIndex, si);
    }

    /// <summary>
    /// Messages build up in order, but LastError holds only the latest code. State becomes ERROR
    /// whatever it was before.
    /// </summary>
    public void AddErrorMessage(string text, LogFileCookieErrorEnum errorCode)
    {
        lastError = errorCode;
        errorMessages.Add(text);
        State = LogFileCookieStateEnum.ERROR;
    }

    public enum LogFileCookieErrorEnum
    {
        NONE,
        INTERNAL_ERROR,
        INVALID_ENCODING,
        INVALID_FILE_EXTENSION,
        NO_APPEND_FOR_MIXED_LOGFILEVERSIONS,
        NO_WRITE_FOR_LOGFILEVERSION,
        NO_READ_FOR_LOGFILEVERSION,
        SECTION_INDEX_OUT_OF_RANGE,
        UNRECOGNIZED_LOGFILEFORMAT,
        BUSSYSTEM_MISMATCH,
        NULL_ARGUMENT,
        LOGFILE_IS_READONLY,
        FILE_NOT_FOUND,
        COULD_NOT_READ_LOGFILE,
        LOGFILE_CONTAINS_NO_DATA,
        DISK_FULL,
        BIGENDIANSECTIONS,
        ACCESS_TO_LOGFILE_DENIED,
        IO_ERROR,
        COULD_NOT_READ_MF4_LOGFILE,
        MF4_UNSUPPORTED,
        MF4_INCONSISTENT,
        MF4_NOT_FINALIZED,
        MF4_NOT_SORTED,
        MF4_OPERATING_SYSTEM_ERROR,
        MF4_BUS_TYPE_ERROR,
        MF4_REQUIRED_CHANNELS_MISSING,
    }

    public enum LogFileCookieStateEnum
    {
        INIT,
        ERROR,
        ANALYSED,
        SET_TO_SESSION,
        SET_TO_SESSION_DATA,
        HEADER_ADDED,
        HEADER_UPDATED
    }
}
