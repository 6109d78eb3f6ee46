/*
 * Carries the status of one log-file operation between callers: path, append flag, version, bus
 * type, header stream position, section details keyed by section index, and an error trail.
 * Callers move it through LogFileCookieStateEnum by setting State, and the class enforces no order
 * of states. AddErrorMessage is the only member that sets LastError, and it also forces State to
 * ERROR. getCopy and CopyTo build a new section dictionary and message list, so later additions to
 * one cookie do not show up in the other.
 */
using System.Collections.Generic;
using torneTec.BusNavigator.BusNavigatorCommonTypes;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes
{
  public class LogFileCookie
  {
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
    public enum LogFileCookieErrorEnum {
      NONE,                                         //0
      INTERNAL_ERROR,                               //1
      INVALID_ENCODING,                             //2
      INVALID_FILE_EXTENSION,                       //3
      NO_APPEND_FOR_MIXED_LOGFILEVERSIONS,          //4
      NO_WRITE_FOR_LOGFILEVERSION,                  //5
      NO_READ_FOR_LOGFILEVERSION,                   //6
      SECTION_INDEX_OUT_OF_RANGE,                   //7
      UNRECOGNIZED_LOGFILEFORMAT,                   //8
      BUSSYSTEM_MISMATCH,                           //9
      NULL_ARGUMENT,                                //10
      LOGFILE_IS_READONLY,                          //11
      FILE_NOT_FOUND,                               //12
      COULD_NOT_READ_LOGFILE                        //13
    };

    bool append;
    LogFileBusType busType;
    long headerStreamPos;
    List<string> errorMessages = new List<string>();
    LogFileCookieErrorEnum lastError;
    string logFilePath;
    Dictionary<int, LogFileSectionInfo> sectionInfoDict = new Dictionary<int,LogFileSectionInfo>();
    LogFileCookieStateEnum state;
    LogFileVersion version;

    /// <summary>
    /// Append is false, and version and bus type keep their default values until set through the
    /// properties.
    /// </summary>
    public LogFileCookie(string logFilePath)
    {
      this.logFilePath = logFilePath;
    }
    public LogFileCookie(string logFilePath, bool append, LogFileVersion version, LogFileBusType busType)
    {
      this.logFilePath = logFilePath;
      this.append = append;
      this.version = version;
      this.busType = busType;
    }

    public Dictionary<int, LogFileSectionInfo> SectionInfos { get { return sectionInfoDict; } }
    public LogFileCookieStateEnum State { get { return state; } set { state = value; } }
    public LogFileVersion Version { get { return version; } set { version = value; } }
    public LogFileBusType BusType { get { return busType; } set { busType = value; } }
    public string LogFilePath { get { return logFilePath; } set { logFilePath = value; } }
    public int NumSections { get { return SectionInfos.Count; } }
    public bool Append { get { return append; } set { append = value; } }
    public long HeaderStreamPos { get { return headerStreamPos; } set { headerStreamPos = value; } }
    public LogFileCookieErrorEnum LastError { get { return lastError; } }
    public List<string> ErrorMessages { get { return errorMessages; } }

    /// <summary>
    /// Copies every field except lastError, so the new cookie starts with LastError at NONE even
    /// when its State is ERROR.
    /// </summary>
    public LogFileCookie getCopy() {
      LogFileCookie copy = new LogFileCookie(logFilePath, append, version, busType);
      copy.state = state;
      copy.sectionInfoDict = new Dictionary<int,LogFileSectionInfo>(sectionInfoDict);
      copy.headerStreamPos = headerStreamPos;
      copy.errorMessages = new List<string>(errorMessages);
      return copy;
    }
    /// <summary>
    /// Overwrites the target's fields with this cookie's values, apart from lastError, which the
    /// target keeps.
    /// </summary>
    public void CopyTo(LogFileCookie copy) {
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
    /// Replaces an entry with the same SectionIndex or adds a new one, so NumSections counts
    /// distinct indices: setting sections 0 and 5 gives 2, not 6.
    /// </summary>
    public void SetSectionInfo(LogFileSectionInfo si) {
      if (SectionInfos.ContainsKey(si.SectionIndex))
        SectionInfos[si.SectionIndex] = si;
      else
        SectionInfos.Add(si.SectionIndex, si);
    }
    /// <summary>
    /// Appends rather than replaces, so ErrorMessages keeps every message while LastError holds
    /// only the newest code.
    /// </summary>
    public void AddErrorMessage(string text, LogFileCookieErrorEnum errorCode) {
      lastError = errorCode;
      errorMessages.Add(text);
      State = LogFileCookieStateEnum.ERROR;
    }
  }
}
