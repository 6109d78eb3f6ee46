using System;
using System.Linq;
using torneTec.BusNavigator.BusNavigatorCommonTypes;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Services;
using Microsoft.Win32;
using torneTec.BusNavigator.Automation;
using torneTec.BusNavigator.Internal;
using System.Resources;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.InteropServices;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes
{
    /// <summary>
    /// The type of the CCanc.
    /// </summary>
    enum CCType
    {
        /// <summary>
        /// The values are set explicitly and start at 2. Any persisted or compared number keeps its
        /// meaning only if these assignments stay as they are.
        /// </summary>
        CycloneI = 2,
        /// <summary>
        /// This value is explicit, so reordering members does not change it.
        /// </summary>
        BUSDOCTOR = 3,
        /// <summary>
        /// This value is explicit, so reordering members does not change it.
        /// </summary>
        CycloneII = 4,
        /// <summary>
        /// This value is explicit, so reordering members does not change it.
        /// </summary>
        VectorVN = 5,
    }

    

    // <summary>
    // Columns of a CAN/LIN log file line.
    // </summary>
    public enum ECANMessageFieldV10
    {
        /// <summary>
        /// The members have no explicit values, so each one is its 0-based position: Time = 0, Data
        /// = 6, DatabaseID = 8. Inserting or reordering a member shifts every later value.
        /// </summary>
        Time,
        Deltatime,
        CANUnqiueID,
        MsgID,
        Direction,
        DataLen,
        /// <summary>
        /// Data is a single member for the whole payload, so the fields after it keep fixed values
        /// whatever the payload length.
        /// </summary>
        Data,
        Type,
        /// <summary>
        /// DatabaseID comes last (value 8) and has no counterpart in the V1.0 line layouts
        /// described in LogFileVersion.
        /// </summary>
        DatabaseID,
    }
    /// <summary>
    /// This is the V2.0 column set. Time splits into OnlineTime and ApplicationTime, which moves
    /// every shared field one place later than in V10. For example, MsgID is 3 in V10 and 4 here,
    /// so values of the two enums must not be mixed.
    /// </summary>
    public enum ECANMessageFieldV20
    {
        OnlineTime,
        ApplicationTime,
        Deltatime,
        CANUnqiueID,
        MsgID,
        Direction,
        DataLen,
        Data,
        Type,
        DatabaseID,
        /// <summary>
        /// One position holds either the LIN checksum or the CAN bus status, depending on the bus
        /// of the line.
        /// </summary>
        LINChecksumOrCANBusStatus,
        /// <summary>
        /// This is the last member, with implicit value 11.
        /// </summary>
        LINStatus,
    };
    /// <summary>
    /// FlexRay V2.0 columns use implicit 0-based values: OnlineTime = 0 up to Payload = 11.
    /// Reordering members changes these values.
    /// </summary>
    public enum EFLXMessageFieldV20
    {
        OnlineTime, 
        ApplicationTime,
        ClusterIndex,
        Channel,
        CycleCounter,
        /// <summary>
        /// FrameID is at position 5 here but MsgID is at 4 in ECANMessageFieldV20, so the FlexRay
        /// and CAN/LIN layouts are not interchangeable.
        /// </summary>
        FrameID,
        Direction,
        HeaderBits,
        CRCHeader,
        MsgStatus,
        DLC,
        /// <summary>
        /// Payload is the final member, so fields added later belong after it to keep the existing
        /// values stable.
        /// </summary>
        Payload
    };

    /// <summary>
    /// Jan is set to 1 and the rest follow implicitly, so Dec = 12. This matches DateTime.Month,
    /// which means a month number can be cast straight to this enum.
    /// </summary>
    public enum MonthForASC : int { 
        Jan = 1,
        Feb,
        Mar,
        Apr,
        May,
        Jun,
        Jul,
        Aug,
        Sep,
        Oct,
        Nov,
        /// <summary>
        /// The names are the three-letter month tokens used when writing ASC dates.
        /// </summary>
        Dec
    }; // Must not change the value.
    /// <summary>
    /// Sun is 0 and the rest follow implicitly up to Sat = 6. This is the same numbering as
    /// System.DayOfWeek, so a DateTime.DayOfWeek value can be cast directly.
    /// </summary>
    public enum DayOfWeekForASC : int { 
        Sun = 0,
        Mon,
        Tue,
        Wed,
        Thu,
        /// <summary>
        /// The member name Fry is also the token written for Friday. Renaming it changes any text
        /// produced from the enum name.
        /// </summary>
        Fry,
        /// <summary>
        /// Sat = 6 is the last day.
        /// </summary>
        Sat
    }; // Must not change the value.
}
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services
{
    /// <summary>
    /// Exception code extension class
    /// </summary>
    [ComVisible(false)]
    [Description("")]
    public enum CommonError 
    {
        /// <summary>
        /// CCMD File parse error
        /// </summary>
        IDS_CANCFGPARSE_ERROR = 1157,
        /// <summary>
        /// General Exception
        /// </summary>
        IDS_ERROR_EXCEPTION = 1,
        /// <summary>
        /// Closing CAN Monitoring window failed.
        /// </summary>
        IDS_ERROR_CLOSING_MONITORING_VIEW = 2,
        /// <summary>
        /// Access Denied error
        /// </summary>
        IDS_FILE_ACCESS_DENIED = 3,
        /// <summary>
        /// Error message for invalid *.cancfg in Gateway configuration.
        /// </summary>
        IDS_ERROR_INVALID_CANCFG_FILE = 4,
        /// <summary>
        /// License not valid error
        /// </summary>
        IDS_LICENSE_NOT_VALID = 5,
        /// <summary>
        /// Feature not suported for used version
        /// </summary>
        IDS_FEATURE_NOT_SUPPORTED_FOR_VERSION = 6,
        /// <summary>
        /// No Tx Messages Available Error
        /// </summary>
        IDS_NO_TX_MESSAGES_AVAILABLE = 7,
        // Database Error Code Map
        IDS_ACTIVATEDB_ERROR = 1001,
        /// <summary>
        /// Every code has an explicit value, so declaration order does not matter. A new entry must
        /// use an unused number to stay unique.
        /// </summary>
        IDS_DOCMGR_ERROR = 1003,
        IDS_CANTREE_ERROR = 1004,
        IDS_APPLYVFSETTINGS_ERROR = 1006,
        IDS_GETVFSETTINGS_ERROR = 1007,
        IDS_LOADINGFILTER_ERROR = 1008,
        IDS_DELETEFILTER_ERROR = 1009,
        IDS_DBLIST_NOTFOUND_ERROR = 1010,
        IDS_REPLAY_NOTSUPPORTED_ERROR = 1011,
        IDS_ERROR_INVALID_SHOWSORTING_MODE = 1012,
        IDS_UPDATE_FILTERDATA_ERROR = 1013,
        /// <summary>
        /// Despite the ERROR-style prefix, this and the next code are used for confirmation
        /// messages rather than failures.
        /// </summary>
        IDS_MSGBOX_DELETEFILTER = 1015,
        IDS_MSGBOX_DELETEALLFILTERS = 1016,
        IDS_ERROR_WRITING_DATA_LOGFILE = 1017,
        IDS_ERROR_READING_DATA_LOGFILE = 1018,
        IDS_XSD_NOTVALIDSCHEMA = 1019,
        IDS_XSD_FILEWITHINVALIDCONTENTS = 1020,
        IDS_UDDB_VARINDEX_ERROR = 1021,
        IDS_EXPORT_DATABASE_ERROR = 1022,
        IDS_UDDB_PARSINGDBC_ERROR = 1023,
        IDS_LAYOUT_ERROR = 1037,
        IDS_LAYOUTINFOMISSING_ERROR = 1038,
        IDS_GATEWAY_CREATION_ERROR = 1039,
        IDS_ERROR_INTIALIZING_LOGFILE = 1064,
        IDS_LOGGER_START_ERROR = 1103,
        IDS_LOG_FILE_CONF_ERROR = 1104,
        IDS_LOG_FILE_CONFBYOTHER_ERROR = 1105,
        IDS_INVALID_LOGFILE = 1106,
        IDS_READONLY_LOGFILEDIR = 1107,
        IDS_READONLY_LOGFILE = 1108,
        IDS_LOGGING_DURATION_ERROR = 1109,
        IDS_REPLAY_DURATION_ERROR = 1110,
        IDS_SAVECHANGES_FILTER = 1111,
        IDS_INVALID_NODE_FILTER = 1112,
        IDS_INVALID_FILTER_RESULT = 1113,
        IDS_UDDB_UPDATE_ERROR = 1114,
        IDS_UDDB_UPDATE_ACTIVE_ERROR = 1115,
        IDS_UDDB_ADD_ERROR = 1116,
        IDS_UDDB_CANCEL_WARNING = 1117,
        IDS_UDDB_DBC_MESSAGENOTEXISTS = 1118,
        IDS_DBC_PARSING_WARNING = 1119,
        IDS_DBC_PARSING_ERROR = 1120,
        IDS_DATABASE_ALL_MSG_CONFG = 1121,
        IDS_MSG_CONF_ERROR = 1122,
        IDS_MSG_REMOVE_ERROR = 1123,
        IDS_DELETE_NODE_INFO = 1124,
        IDS_GWLAYOUT_FILTER_EMPTY = 1125,
        IDS_LAYOUT_MULTIPLEMESSAGE_ERROR = 1126,
        IDS_REPLAY_LOGFILE_INAVLID = 1127,
        IDS_FILTERNAME_INAVLID = 1128,
        IDS_FILTER_EMPTY = 1129,
        IDS_LOGFILE_INUSE_INFO = 1130,
        IDS_REPLAY_LOGGER_ACTIVE_ERROR = 1131,
        IDS_REPLAY_ADD_ERROR = 1132,
        IDS_REPLAY_UPDATE_ERROR = 1133,
        /// <summary>
        /// This code is in the 1100 range with the other log and replay codes. Its explicit value
        /// is what identifies it, not its position.
        /// </summary>
        IDS_UNEXP_INT_ERROR = 1134,
        IDS_REPLAY_DELETEFILE_ERROR = 1135,
        IDS_REPLAY_INIT_ERROR = 1136,
        IDS_REPLAY_PARSE_ERROR = 1137,
        IDS_REPLAY_REMOVE_RUNNING_ERROR = 1138,
        /// <summary>
        /// Values here are explicit, so entries can be added without renumbering the ones that
        /// follow.
        /// </summary>
        IDS_REPLAY_REMOVE_UNEXP_ERROR = 1140,
        IDS_REPLAY_UNEXP_ERROR = 1141,
        IDS_MONITORFILTER_EDIT_WARNING = 1142,
        IDS_MESSSAGEID_ERROR = 1143,
        IDS_FILTER_REMOVE_ERROR = 1144,
        /// <summary>
        /// The sequence from 1146 onward continues in declaration order. 1157 is declared at the
        /// top of the enum.
        /// </summary>
        IDS_ACTIVATION_MESSAGE_NOT_SUPPORTED_ERROR = 1145,
        /// <summary>
        /// Name tutching
        /// </summary>
        IDS_UDDB_NAME_ERROR = 1146,
        /// <summary>
        /// Synchronization warning message
        /// </summary>
        IDS_CANMON_SYNCWITHANIMATION_WARN = 1147,
        /// <summary>
        /// Monitor Name Invalid
        /// </summary>
        IDS_MONITOR_NAME_ERROR = 1148,
        /// <summary>
        /// Logger Name Invalid
        /// </summary>
        IDS_LOGGER_NAME_ERROR = 1149,
        /// <summary>
        /// Name tutching
        /// </summary>
        IDS_REPLAY_NAME_ERROR = 1150,
        /// <summary>
        /// Opened multiple layouts warning
        /// </summary>
        IDS_OPEN_MULTIPLE_LAYOUTS_WARN = 1151,
        /// <summary>
        /// Replay csv is empty
        /// </summary>
        IDS_REPLAY_CSVEMPTY = 1152,
        /// <summary>
        /// Replay csv contains multiple sessions
        /// </summary>
        IDS_REPLAY_CSVMULTISESSION = 1153,    
        /// <summary>
        /// Replay Python Exception
        /// </summary>
        IDS_REPLAY_PYTHONEXP = 1154,
        /// <summary>
        /// Replay activate error
        /// </summary>
        IDS_REPLAY_ACTIVATE_ERROR = 1155,
        /// <summary>
        /// Sample step size error
        /// </summary>
        IDS_SAMPLESTEPSIZE = 1156,
        /// <summary>
        /// The specified mat.txt file could not be found in the replay folder
        /// </summary>
        IDS_REPLAY_MATTXTFILENOTFOUND = 1158,
        /// <summary>
        /// The specified mat.txt file is invalid
        /// </summary>
        IDS_REPLAY_MATTXTFILEINVALID = 1159,
        /// <summary>
        /// ASC file not in correct format
        /// </summary>
        IDS_REPLAY_ASCINVALIDFORMAT = 1160,
        /// <summary>
        /// Invalid ETAS LABCAR Print RTT Version
        /// </summary>
        IDS_REPLAY_INVALIDRTTVERSION = 1161,
        /// <summary>
        /// Removal of all active layouts from UDDB Tree
        /// </summary>
        IDS_UDDB_REMOVE_ACTIVE_ERROR = 1162,
        /// <summary>
        /// Modifications of the UDDB Tree are not allowed
        /// </summary>
        IDS_UDDB_MODIFICATIONS_NOT_ALLOWED = 1163,
        /// <summary>
        /// No unused free raw messages in the UDDB Tree
        /// </summary>
        IDS_UDDB_NO_UNUSED_FREERAWMESSAGES = 1164,
        /// <summary>
        /// Modifications not allowed when there's an online activity. e.g. Logging, Simulating.
        /// </summary>
        IDS_MODIFICATIONS_NOT_ALLOWED_DUE_ONLINE = 1165,
        /// <summary>
        /// Error during fibex import.
        /// </summary>
        IDS_ERROR_DURING_FIBEX_IMPORT = 1166,

        // Log File Loading Begins 

        // Error occurs when logger wants to start with unrecognized format of a log file. 
        // This error is displayed and logger doesn't start according to the logger configuration. 
        IDS_LOGGER_START_UNRECOGNIZED_LOGFILEFORMAT = 2000,

        // The file was either a CANaccessible or LABCAR log file or an BNASC log file.For formats CANaccessible, LABCAR 
        // and BNASC,only a log filename is supported to be configured.This error message is shown as the log file name 
        // has been changed to a different log file type name and needs to be corrected to work fine.
        // OR
        // THe specified log file has an extension that schedulde in both CAN and LIN and is not supported.
        // Imagine situation for .log file or .bnl file in buse ditor
        IDS_LOGGER_START_LOGFILE_BUSSYSTEM_MISMATCH = 2001,

        // The file is for a previous version of Bus Navigator, to be able to append to file of version different from BN Editor or 
        // Bus Navigator server that you are running, you need to set the version to previous version that the log file intends
        // to be added with new data.
        // Note: This should never happen, if happens invalid data will be appended to the file.
        IDS_LOGGER_START_LOGFILE_APPEND_VERSION_20_REQUIRED = 2002,

        // The configuration was set to log new data. To do this the log file must NOT be marked as read-only. Either select another
        // location where Bus Navigator is allowed to write or adjust the read-only flag of the selected log file.
        IDS_LOGGER_START_LOGFILE_IS_READONLY = 2003,

        // Error occurs if any error while opening log file. No known mechanism leads to this error.
        IDS_LOGGER_START_CANNOT_OPEN_WRITE_STREAM = 2004,

        // When above 2000 / 2001 / 2002 / 2003 / 2004 errors are not raised.
        // This error is raised when start for logger fails. Interestingly though no known scenario of causing the same is known.
        IDS_LOGGER_START_INTERNAL_ERROR = 2005,

        // When new controller needs to be instantiated due to yet un-supported controller, this error is seen. 
        // Most code usage of logging disables and re-enabled logging. In cases where this enable-reenable is 
        // missing, this error occurs.
        IDS_LOGFILE_LOAD_NO_CONTROLLER = 2010,

        // When log file under given name and folder is missing, this error occurs.
        IDS_LOGFILE_LOAD_FILE_NOT_FOUND = 2011,

        // When the loaded file is not correct to load mainly due to decode failure, in which case this error 
        // occurs.
        IDS_LOGFILE_LOAD_UNRECOGNIZED_LOGFILEFORMAT = 2012,

        // When the logger is requested to load CAN (BNL) & LIN (BNC) log file.
        // The log file has invalid content to load due to mixed controller type.
        IDS_LOGFILE_LOAD_BUSSYSTEM_MISMATCH = 2013,

        // When the the log file contains 0 bytes or no header.
        IDS_LOGFILE_LOAD_EMPTY_LOGFILE = 2014,

        // More serious internal error w.r.t. log file loading. Which has very less chances of occurrence unless debugging.
        IDS_LOGFILE_LOAD_INTERNAL_ERROR = 2015,

        /// <summary>
        /// Invalid CCANConfiguration (CCMD) file parsing error.
        /// </summary>
        IDS_ERROR_CANCFG_DESERIALIZATION = 2016,

        /// <summary>
        /// Invalid CLinConfiguration (ACMD) file parsing error.
        /// </summary>
        IDS_ERROR_LINCFG_DESERIALIZATION = 2017,

        /// <summary>
        /// Invalid CFlxConfiguration (FCMD) file parsing error.
        /// </summary>
        IDS_ERROR_FLXCFG_DESERIALIZATION = 2018,

        /// <summary>
        /// Invalid CBNVSettings (BVCFG file) parsing error.
        /// This error occurs when deserializing file that represents CBNVSettings with Software platform configuration.
        /// </summary>
        IDS_ERROR_BNVSETTINGS_DESERIALIZATION = 2019,

        /// <summary>
        /// Error serializing the CBNVSettings (BVCFG file) parsing error.
        /// This error occurs when serializing file that represents CBNVSettings with Software platform configuration.
        /// </summary>
        IDS_ERROR_BNVSETTINGS_SERIALIZATION = 2020,

        /// <summary>
        /// Invalid CBNVSettings (BVCGX file) parsing error.
        /// This error occurs when serializing/deserializing file that represents CBNVSettings with main configuration only.
        /// </summary>
        IDS_ERROR_COMMON_BNVSETTINGS_SERIALIZATION = 2021,
    };

    /// <summary>
    /// Helps to map a help topic given the Dialog ID.
    /// </summary>
    [ComVisible(false)]
    [Description("")]
    public enum CommonHelpID 
    {
        /// <summary>
        /// Control Bar Help
        /// </summary>
        HIDD_BUS_NAVIGATOR_CONTROL_BAR = 54401,

        /// <summary>
        /// CAN Monitoring Dialog windows help
        /// </summary>
        HIDD_HOST_CANMONITORINGDATA_DIALOG = 54402,

        /// <summary>
        /// CAN Filter Settings Dialog window help
        /// </summary>
        HIDD_FILTERSETTINGS_DIALOG = 54403,

        /// <summary>
        /// CAN Logging Dialog window help
        /// </summary>
        HIDD_LOGGING_DIALOG = 54404,

        /// <summary>
        /// CAN Replay Dialog Window help
        /// </summary>
        HIDD_REPLAY_DIALOG = 54405,

        /// <summary>
        /// CAN Replay FilterSettings Dialog Window help
        /// </summary>
        HIDD_REPLAY_FILTERSETTINGS_DIALOG = 54406,

        /// <summary>
        /// Database Add Dialog window help
        /// </summary>
        HIDD_UDDB_ADD_DIALOG = 54407,

        /// <summary>
        /// Database select message dialog window help
        /// </summary>
        HIDD_UDDB_SELECT_MESSAGE_DIALOG = 54408,

        /// <summary>
        /// CAN Monitoring Window help
        /// </summary>
        HIDD_MONITOR_DOCUMENT = 54409,
    }
}
