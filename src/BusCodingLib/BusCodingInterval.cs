using System;

namespace torneTec.BusCodingLib;
/// <summary>
/// Class for source data intervals with the information whether the limits a within the interval.
/// </summary>
public class BusCodingInterval : IBusCodingInterval
{
    #region dataMembers
    private readonly BusCoding.BusCodingDataType dataType = BusCoding.BusCodingDataType.NONE;
    /// <summary>
    /// The limits are stored already cast to dataType, so later comparisons use that type.
    /// </summary>
    private readonly object lowerLimit = null;
    private readonly BusCodingIntervalType lowerLimitIntervalType = BusCodingIntervalType.NONE;
    private readonly object upperLimit = null;
    private readonly BusCodingIntervalType upperLimitIntervalType = BusCodingIntervalType.NONE;
    private readonly BusCodingValidity validity = BusCodingValidity.NONE;
    #endregion dataMembers

    #region constructor
    /// <summary>
    /// Creates an interval of source data with upper and lower interval limits of type datatype, interval type OPEN, CLOSED, INFINITI, NONE
    /// </summary>
    /// <param name="lowerLimit_">value of the lower limit of type the datatype</param>
    /// <param name="lowerLimitIntervalType_">lower limit interval type defining that value is in interval</param>
    /// <param name="upperLimit_">value of the upper limit of type the datatype</param>
    /// <param name="upperLimitIntervalType_">upper limit interval type defining that value is in interval</param>
    /// <param name="dataType_">the data type of the limits</param>
    /// <param name="validity_">validity of the value to be in the interval e.g. if value outside means not valid</param>
    public BusCodingInterval(object lowerLimit_, BusCodingIntervalType lowerLimitIntervalType_,
        object upperLimit_, BusCodingIntervalType upperLimitIntervalType_,
        BusCoding.BusCodingDataType dataType_, BusCodingValidity validity_)
    {
        this.dataType = dataType_;
        this.validity = validity_;
        this.lowerLimitIntervalType = lowerLimitIntervalType_;
        this.upperLimitIntervalType = upperLimitIntervalType_;

        // The limit type is read before any value is stored, because an INFINITE limit ignores the
        // value passed in.
        switch (this.lowerLimitIntervalType)
        {
            // An unknown or NONE limit type still stores the cast value, although IsInInterval
            // never checks against it.
            default:
            case BusCodingIntervalType.NONE:
                {
                    this.lowerLimit = BusCoding.Cast(lowerLimit_, dataType_);
                    break;
                }
            case BusCodingIntervalType.OPEN:
                {
                    this.lowerLimit = BusCoding.Cast(lowerLimit_, dataType_);
                    break;
                }
            case BusCodingIntervalType.CLOSED:
                {
                    this.lowerLimit = BusCoding.Cast(lowerLimit_, dataType_);
                    break;
                }
            case BusCodingIntervalType.INFINITE:
                {
                    // For an INFINITE lower limit, the lowest value of the data type is stored, so
                    // LowerLimit and Description show a real number.
                    this.lowerLimit = BusCoding.getMinValueForNumber(dataType_);
                    break;
                }
        }

        switch (this.upperLimitIntervalType)
        {
            default:
            case BusCodingIntervalType.NONE:
                {
                    this.upperLimit = BusCoding.Cast(upperLimit_, dataType_);
                    break;
                }
            case BusCodingIntervalType.OPEN:
                {
                    this.upperLimit = BusCoding.Cast(upperLimit_, dataType_);
                    break;
                }
            case BusCodingIntervalType.CLOSED:
                {
                    this.upperLimit = BusCoding.Cast(upperLimit_, dataType_);
                    break;
                }
            case BusCodingIntervalType.INFINITE:
                {
                    // For an INFINITE upper limit, the highest value of the data type is stored in
                    // place of the argument.
                    this.upperLimit = BusCoding.getMaxValueForNumber(dataType_);
                    break;
                }
        }
    }

    #endregion

    #region methods
    /// <summary>
    /// Checks if the value is within the limits of the BusCoding interval on base of internally defined data type
    /// </summary>
    /// <param name="value">queried value be of minimum castable to data type of interval</param>
    public bool IsInInterval(object value)
    {
        // A number of another type family (e.g. an int against a BYTE interval) is compared as
        // DOUBLE, with the limits cast to DOUBLE as well.
        BusCoding.BusCodingDataType valueType = BusCoding.getType(value);
        if (valueType >= BusCoding.BusCodingDataType.DOUBLE && this.dataType >= BusCoding.BusCodingDataType.DOUBLE &&
            !BusCoding.MathTypeCompatibility(valueType, this.dataType))
        {
            BusCoding.BusCodingDataType doubleType = BusCoding.BusCodingDataType.DOUBLE;
            return new BusCodingInterval(BusCoding.Cast(this.lowerLimit, doubleType), this.lowerLimitIntervalType,
                BusCoding.Cast(this.upperLimit, doubleType), this.upperLimitIntervalType, doubleType, this.validity)
                .IsInInterval(BusCoding.Cast(value, doubleType));
        }
        // This flag is written by the comparison helpers but not read here: numbers of another
        // type family were compared as DOUBLE above.
        bool TypeCastError = false;
        // The lower bound is checked first; the first failing bound returns false at once.
        switch (this.lowerLimitIntervalType)
        {
            // An OPEN limit excludes the limit itself. Example: an open lower limit 0 rejects 0
            // but accepts 0.1.
            case BusCodingIntervalType.OPEN:
                {
                    if (BusCoding.Smaller(value, this.lowerLimit, out TypeCastError) ||
                        BusCoding.Equal(value, this.lowerLimit, out TypeCastError))
                    {
                        return false;
                    }
                }
                break;
            // A CLOSED limit includes the limit itself, so only values strictly below it are
            // rejected.
            case BusCodingIntervalType.CLOSED:
                {
                    if (BusCoding.Smaller(value, this.lowerLimit, out TypeCastError))
                    {
                        return false;
                    }
                }

                break;
            // NONE, INFINITE and unknown limit types put no bound on this side.
            case BusCodingIntervalType.NONE:
            case BusCodingIntervalType.INFINITE:
            default:
                {
                }

                break;
        }

        switch (this.upperLimitIntervalType)
        {
            // Example: an open upper limit 10 rejects 10, while a closed one accepts it.
            case BusCodingIntervalType.OPEN:
                {
                    if (BusCoding.Greater(value, this.upperLimit, out TypeCastError) ||
                        BusCoding.Equal(value, this.upperLimit, out TypeCastError))
                    {
                        return false;
                    }
                }
                break;
            case BusCodingIntervalType.CLOSED:
                {
                    if (BusCoding.Greater(value, this.upperLimit, out TypeCastError))
                    {
                        return false;
                    }
                }

                break;
            // On this side too, NONE, INFINITE and unknown types leave the value unbounded.
            case BusCodingIntervalType.NONE:
            case BusCodingIntervalType.INFINITE:
            default:
                {
                }

                break;
        }

        // The value is accepted when neither bound rejected it; an interval with no bounded side
        // accepts every value.
        return true;
    }
    #endregion methods

    #region properties
    /// <summary>
    /// Gets the validity of the interval
    /// </summary>
    public BusCodingValidity Validity
    {
        get => this.validity;
    }

    /// <summary>
    /// Gets the date type of the interval
    /// </summary>
    public BusCoding.BusCodingDataType DataType
    {
        get => this.dataType;
    }

    /// <summary>
    /// Gets the LowerLimit, at which the value in the interval is
    /// </summary>
    public object LowerLimit
    {
        get => this.lowerLimit;
    }

    /// <summary>
    /// Gets the upper limit at which the value in the interval can be at.
    /// </summary>
    public object UpperLimit
    {
        get => this.upperLimit;
    }

    /// <summary>
    /// Gets the lowerLimitIntervalType of the interval
    /// </summary>
    public BusCodingIntervalType LowerLimitIntervalType
    {
        get => this.lowerLimitIntervalType;
    }

    /// <summary>
    /// Gets the UpperLimitIntervalType of the interval
    /// </summary>
    public BusCodingIntervalType UpperLimitIntervalType
    {
        get => this.upperLimitIntervalType;
    }

    /// <summary>
    /// Gets the string describing the BusCodingInterval in its states
    /// </summary>
    public String Description
    {
        get
        {
            // For INFINITE limits, this prints the stored data type extremes rather than the
            // values passed in.
            return String.Format("lower {0} {1} upper {2} {3} validity={4} type={5}", this.lowerLimit,
                this.lowerLimitIntervalType, this.upperLimit, this.upperLimitIntervalType, this.validity,
                this.dataType);
        }
    }
    #endregion properties

    #region enums
    /// <summary>
    /// The type for the BusCodingIntervalType enumeration has four different states:
    /// -OPEN: as a open endpoint interval is defined, which is exclusive
    /// -CLOSED: as closed endpoint interval is defined, which is inclusive
    /// -INFINITE: the interval ends have the enless limits definied by the given data type.. like float doulbe etc.
    /// -NONE: In this case no interval is defined, so the interval is NONE
    /// </summary>
    public enum BusCodingIntervalType
    {
        OPEN = 0,

        CLOSED = 1,

        INFINITE = 2,

        /// <summary>
        /// NONE is 255, not 3, so it lies apart from the three real limit types 0 to 2.
        /// </summary>
        NONE = 255,
    };
    /// <summary>
    /// The value to be in the defined interval has validity. The validity results in descriptive values.
    /// </summary>
    public enum BusCodingValidity
    {
        /// <summary>
        /// Clear vallid value.. no validity addressed
        /// </summary>
        VALID = 0,
        /// <summary>
        /// Value is considerd not valid.. not expected... typical for User applications
        /// </summary>
        NOTVALID = 1,
        /// <summary>
        /// Value is not the expected or available. Typically for other users which do not have access to the value.
        /// </summary>
        NOTAVAILABLE = 2,
        /// <summary>
        /// The value is not defined. This is NOT undefined to be used without usage, but to actively mark a a value
        /// as expected but is not determined or shall be careful to be used.
        /// </summary>
        NOTDEFINED = 3,
        /// <summary>
        /// The value is an error value
        /// </summary>
        ERROR = 4,
        /// <summary>
        /// Other validity description of the value. Potentially can have a string in addition so detailed validity can be stated.
        /// </summary>
        OTHER = 5,
        /// <summary>
        /// Default not used.. not be used.. if the validity is not defined
        /// </summary>
        NONE = 255,
    };
    #endregion enums
}
