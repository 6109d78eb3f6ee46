using System.Collections.Generic;

namespace torneTec.BusCodingLib;

/// <summary>
/// Class for conversion between source and converted values at an interval. 
/// It contains all information which is necessary for the conversion
/// - source data type
/// - converted data type 
/// - source range from min to max 
/// - converted range from min to max 
/// - conversion type ::=  IDENTICAL | CONST | LINEAR | RAT_FUNC | TEXT
/// - conversion parameters for the given conversion type
/// The class implements methods for conversion access from source to converted value and opposite.
/// Additionally intersection methods, string creation methods and informtion providing methods are supported
/// Before conversion a safety-check is on input value is performed that value is in the specified input interval.
/// Converted values are calculated on base of double precision or string values in case of TEXT.
/// At the end these values are casted to the converted data type.
/// Using the ::SourceValue(), ConvertedValue()::, ::IsInSourceInterval()::  and ::IsInConvertedInterval()::  methods for access allows multithreaded access.
/// Using the generic... methods for conversion to the converted data type performs the selected conversion type.
/// </summary>
public class BusCodingCompuInterval : IBusCodingCompuInterval
{
    #region dataMembers

    /// <summary>
    /// Stays NONE only if no constructor sets it; every constructor shown assigns a concrete type.
    /// </summary>
    private readonly BusCodingCompuType compuType = BusCodingCompuType.NONE;
    private readonly object constant = 0.0;
    private readonly IBusCodingInterval convertedCodingInterval;

    private readonly BusCoding.BusCodingDataType convertedDataType = BusCoding.BusCodingDataType.NONE;
    private readonly string convertedUnit = string.Empty;
    /// <summary>
    /// Only the POLY constructor fills the coefficient lists; they stay null for every other type,
    /// which is fine because only the POLY branch reads them.
    /// </summary>
    private readonly List<object> denominatorCoeffs;
    private readonly object factor = 1.0;
    private readonly List<object> numeratorCoeffs;
    private readonly object offset = 0.0;
    private readonly IBusCodingInterval sourceCodingInterval;

    private readonly string text = string.Empty;

    #endregion dataMembers

    #region internalConstructors

    /// <summary>
    /// Constructing instance of Compu interval for identical mapping of source to converted value
    /// </summary>
    /// <param name="lowerLimit_">lower limit value source interval of type the source datatype SourceDataType</param>
    /// <param name="lowerLimitIntervalType_">lower limit interval type defining that value is in interval</param>
    /// <param name="upperLimit_">upper limit value source interval of type the source datatype SourceDataType</param>
    /// <param name="upperLimitIntervalType_">upper limit interval type defining that value is in interval</param>
    /// <param name="sourceDataType_">data type of source value</param>
    /// <param name="convertedDataType_">data type of converted value</param>
    /// <param name="convertedUnit_">physical unit of result value as string</param>
    public BusCodingCompuInterval(object lowerLimit_, BusCodingInterval.BusCodingIntervalType lowerLimitIntervalType_,
        object upperLimit_, BusCodingInterval.BusCodingIntervalType upperLimitIntervalType_,
        BusCoding.BusCodingDataType sourceDataType_, BusCoding.BusCodingDataType convertedDataType_,
        string convertedUnit_)
    {
        // The source interval must be built first, because ConvertedValue below checks the limits
        // against it before converting.
        this.sourceCodingInterval = new BusCodingInterval(lowerLimit_, lowerLimitIntervalType_, upperLimit_,
            upperLimitIntervalType_, sourceDataType_, BusCodingInterval.BusCodingValidity.VALID);
        this.compuType = BusCodingCompuInterval.BusCodingCompuType.IDENTICAL;
        this.convertedUnit = convertedUnit_;
        this.convertedDataType = convertedDataType_;
        // Runs after compuType and convertedDataType are set, because ConvertedValue reads both.
        // The converted interval is built by mapping the source limits through the conversion.
        this.convertedCodingInterval = new BusCodingInterval(ConvertedValue(lowerLimit_), lowerLimitIntervalType_,
            ConvertedValue(upperLimit_), upperLimitIntervalType_, convertedDataType_,
            BusCodingInterval.BusCodingValidity.VALID);
    }

    /// <summary>
    /// Constructing instance of Compu interval for constant mapping of source to converted value everywhere in interval
    /// </summary>
    /// <param name="lowerLimit_">lower limit value source interval of type the source datatype SourceDataType</param>
    /// <param name="lowerLimitIntervalType_">lower limit interval type defining that value is in interval</param>
    /// <param name="upperLimit_">upper limit value source interval of type the source datatype SourceDataType</param>
    /// <param name="upperLimitIntervalType_">upper limit interval type defining that value is in interval</param>
    /// <param name="sourceDataType_">data type of source value</param>
    /// <param name="convertedDataType_">data type of converted value</param>
    /// <param name="constant_">constant constant data value in the converted datatype</param>
    /// <param name="convertedUnit_">physical unit of result value as string</param>
    public BusCodingCompuInterval(object lowerLimit_, BusCodingInterval.BusCodingIntervalType lowerLimitIntervalType_,
        object upperLimit_, BusCodingInterval.BusCodingIntervalType upperLimitIntervalType_,
        BusCoding.BusCodingDataType sourceDataType_, BusCoding.BusCodingDataType convertedDataType_,
        object constant_, string convertedUnit_)
    {
        this.sourceCodingInterval = new BusCodingInterval(lowerLimit_, lowerLimitIntervalType_, upperLimit_,
            upperLimitIntervalType_, sourceDataType_, BusCodingInterval.BusCodingValidity.VALID);
        this.compuType = BusCodingCompuInterval.BusCodingCompuType.CONST;
        this.convertedUnit = convertedUnit_;
        this.convertedDataType = convertedDataType_;
        // Set before the converted interval is built, so the limits map to this constant rather
        // than to the default 0.0.
        this.constant = constant_;
        this.convertedCodingInterval = new BusCodingInterval(ConvertedValue(lowerLimit_), lowerLimitIntervalType_,
            ConvertedValue(upperLimit_), upperLimitIntervalType_, convertedDataType_,
            BusCodingInterval.BusCodingValidity.VALID);
    }

    /// <summary>
    /// Constructing instance of Compu interval for linear mapping of source to converted value everywhere in interval
    /// The conversion is performed by factor * source + offset = converted taking care on the datatypes of source, factor, offset and converted value.
    /// </summary>
    /// <param name="lowerLimit_">lower limit value source interval of type the source datatype SourceDataType</param>
    /// <param name="lowerLimitIntervalType_">lower limit interval type defining that value is in interval</param>
    /// <param name="upperLimit_">upper limit value source interval of type the source datatype SourceDataType</param>
    /// <param name="upperLimitIntervalType_">upper limit interval type defining that value is in interval</param>
    /// <param name="sourceDataType_">data type of source value</param>
    /// <param name="convertedDataType_">data type of converted value</param>
    /// <param name="factor_">factor</param>
    /// <param name="offset_">offset</param>
    /// <param name="convertedUnit_">physical unit of result value as string</param>
    public BusCodingCompuInterval(object lowerLimit_, BusCodingInterval.BusCodingIntervalType lowerLimitIntervalType_,
        object upperLimit_, BusCodingInterval.BusCodingIntervalType upperLimitIntervalType_,
        BusCoding.BusCodingDataType sourceDataType_, BusCoding.BusCodingDataType convertedDataType_, object factor_,
        object offset_, string convertedUnit_)
    {
        this.sourceCodingInterval = new BusCodingInterval(lowerLimit_, lowerLimitIntervalType_, upperLimit_,
            upperLimitIntervalType_, sourceDataType_, BusCodingInterval.BusCodingValidity.VALID);
        this.compuType = BusCodingCompuInterval.BusCodingCompuType.LINEAR;
        this.convertedUnit = convertedUnit_;
        this.convertedDataType = convertedDataType_;
        // Factor and offset must be set before the converted interval is built, or the limits
        // would be mapped with the defaults 1.0 and 0.0.
        this.factor = factor_;
        this.offset = offset_;
        this.convertedCodingInterval = new BusCodingInterval(ConvertedValue(lowerLimit_), lowerLimitIntervalType_,
            ConvertedValue(upperLimit_), upperLimitIntervalType_, convertedDataType_,
            BusCodingInterval.BusCodingValidity.VALID);
    }

    /// <summary>
    /// Constructing instance of Compu interval for rational function mapping of source to converted value everywhere in interval
    /// The conversion is performed by polynomial with power of 0.1.,2.,.. with polynomial coefficients of 0,1,2.. 
    /// The conversion is *= lowerLimit for power of 0
    /// +=1. * lowerLimit
    /// +=2. * lowerLimit^2 
    /// By converting with numerator usually setting denominator coefficinets to a single 1. . on order to simplify the conversion.
    /// </summary>
    /// <param name="lowerLimit_">lower limit value source interval of type the source datatype SourceDataType</param>
    /// <param name="lowerLimitIntervalType_">lower limit interval type defining that value is in interval</param>
    /// <param name="upperLimit_">upper limit value source interval of type the source datatype SourceDataType</param>
    /// <param name="upperLimitIntervalType_">upper limit interval type defining that value is in interval</param>
    /// <param name="sourceDataType_">data type of source value</param>
    /// <param name="convertedDataType_">data type of converted value</param>
    /// <param name="numeratorCoeffs_">numerator coefficients of polynomial function in prdered list</param>
    /// <param name="denominatorCoeffs_">denominator coefficients of polynomial function in prdered list</param>
    /// <param name="convertedUnit_">physical unit of result value as string</param>
    public BusCodingCompuInterval(object lowerLimit_, BusCodingInterval.BusCodingIntervalType lowerLimitIntervalType_,
        object upperLimit_, BusCodingInterval.BusCodingIntervalType upperLimitIntervalType_,
        BusCoding.BusCodingDataType sourceDataType_, BusCoding.BusCodingDataType convertedDataType_,
        List<object> numeratorCoeffs_, List<object> denominatorCoeffs_, string convertedUnit_)
    {
        this.sourceCodingInterval = new BusCodingInterval(lowerLimit_, lowerLimitIntervalType_, upperLimit_,
            upperLimitIntervalType_, sourceDataType_, BusCodingInterval.BusCodingValidity.VALID);
        this.compuType = BusCodingCompuInterval.BusCodingCompuType.POLY;
        this.convertedUnit = convertedUnit_;
        this.convertedDataType = convertedDataType_;
        // The lists are copied, so later changes to the caller's lists do not change this
        // conversion.
        this.numeratorCoeffs = new List<object>(numeratorCoeffs_);
        this.denominatorCoeffs = new List<object>(denominatorCoeffs_);
        // The limits are mapped through the rational function here, so both coefficient lists must
        // already be set.
        this.convertedCodingInterval = new BusCodingInterval(ConvertedValue(lowerLimit_), lowerLimitIntervalType_,
            ConvertedValue(upperLimit_), upperLimitIntervalType_, convertedDataType_,
            BusCodingInterval.BusCodingValidity.VALID);
    }

    /// <summary>
    /// Constructing instance of Compu interval for text mapping of source to converted value everywhere in interval
    /// Text is defined by the initializing single string.
    /// The destination/converted data type is set to text
    /// </summary>
    /// <param name="lowerLimit_">lower limit value source interval of type the source datatype SourceDataType</param>
    /// <param name="lowerLimitIntervalType_">lower limit interval type defining that value is in interval</param>
    /// <param name="upperLimit_">upper limit value source interval of type the source datatype SourceDataType</param>
    /// <param name="upperLimitIntervalType_">upper limit interval type defining that value is in interval</param>
    /// <param name="sourceDataType_">data type of source value</param>
    /// <param name="text_">converted text message</param>
    /// <param name="convertedUnit_">physical unit of result value as string</param>
    public BusCodingCompuInterval(object lowerLimit_, BusCodingInterval.BusCodingIntervalType lowerLimitIntervalType_,
        object upperLimit_, BusCodingInterval.BusCodingIntervalType upperLimitIntervalType_,
        BusCoding.BusCodingDataType sourceDataType_, string text_, string convertedUnit_)
    {
        this.sourceCodingInterval = new BusCodingInterval(lowerLimit_, lowerLimitIntervalType_, upperLimit_,
            upperLimitIntervalType_, sourceDataType_, BusCodingInterval.BusCodingValidity.VALID);
        this.compuType = BusCodingCompuInterval.BusCodingCompuType.TEXT;
        this.convertedUnit = convertedUnit_;
        // TEXT always yields a text value, so the converted type is fixed here whatever the caller
        // wants.
        this.convertedDataType = BusCoding.BusCodingDataType.TEXT;
        this.text = text_;
        // Both converted limits map to the same text, because TEXT gives one string for the whole
        // interval.
        this.convertedCodingInterval = new BusCodingInterval(ConvertedValue(lowerLimit_), lowerLimitIntervalType_,
            ConvertedValue(upperLimit_), upperLimitIntervalType_, this.convertedDataType,
            BusCodingInterval.BusCodingValidity.VALID);
    }

    #endregion internalConstructors

    #region properties

    /// <summary>
    /// Gets the source data type of CompuIntervall
    /// </summary>
    public BusCoding.BusCodingDataType SourceDataType
    {
        get => sourceCodingInterval.DataType;
    }

    /// <summary>
    /// Gets the converted data typoe of CompuIntervall
    /// </summary>
    public BusCoding.BusCodingDataType ConvertedDataType
    {
        get => convertedDataType;
    }

    #endregion

    #region methods

    /// <summary>
    /// Calculates source value for a requested converted value with the inverting function of convertByCompuType
    /// </summary>
    /// <param name="convertedValue">source value to be converted by the coding interval compu method</param>
    public object SourceValue(object convertedValue)
    {
        // Set by each arithmetic step; a set flag makes the method return null instead of a
        // partial result.
        bool intervalErrorFlag = false;
        // The arithmetic runs in double, whatever the source and converted types are.
        BusCoding.BusCodingDataType doubleType = BusCoding.BusCodingDataType.DOUBLE;

        // Only NONE, IDENTICAL and LINEAR can be inverted; CONST, POLY and TEXT fall to the
        // default and return null. No interval check is done on this path.
        switch (compuType)
        {
            case BusCodingCompuType.NONE:
                {
                    return convertedValue;
                }
                ;
            case BusCodingCompuType.IDENTICAL:
                {
                    return BusCoding.Cast(convertedValue, SourceDataType);
                }
                ;
            case BusCodingCompuType.LINEAR:
                {
                    // convertedValue = factor * sourceValue + offset
                    // sourceValue = (convertedValue - offset)/factor
                    // with cast operations
                    object conv = BusCoding.Cast(convertedValue, doubleType);
                    object f = BusCoding.Cast(factor, doubleType);
                    object o = BusCoding.Cast(offset, doubleType);
                    // Inverse of the linear mapping. Example: factor 0.5, offset 10, converted 20
                    // gives (20 - 10) / 0.5 = 20.
                    object temp = BusCoding.Minus(conv, o, out intervalErrorFlag);
                    if (intervalErrorFlag)
                    {
                        return null;
                    }

                    // If the arithmetic helper reports an error, for example with a zero factor,
                    // null is returned.
                    object src = BusCoding.Div(temp, f, out intervalErrorFlag);
                    if (intervalErrorFlag)
                    {
                        return null;
                    }

                    return BusCoding.Cast(src, SourceDataType);
                }
                ;
            default:
                {
                    return null;
                }
                ;
        }
    }

    /// <summary>
    /// Calculates converted value for a for a given source value with the chosen conversion method
    /// </summary>
    /// <param name="sourceValue">source value to be converted by the coding interval compu method</param>
    public object ConvertedValue(object sourceValue)
    {
        // Set by each arithmetic step; a set flag makes the method return null.
        bool intervalErrorFlag = false;
        // A source value outside the source interval gives null for every compu type, including
        // TEXT and CONST.
        if (!SourceIsInCompuInterval(sourceValue))
        {
            return null;
        }

        BusCoding.BusCodingDataType doubleType = BusCoding.BusCodingDataType.DOUBLE;
        switch (compuType)
        {
            // An unknown compu type passes the value through unchanged, the same as NONE.
            default:
            case BusCodingCompuType.NONE:
                {
                    return sourceValue;
                }
                ;
            case BusCodingCompuType.IDENTICAL:
                {
                    return BusCoding.Cast(sourceValue, convertedDataType);
                }
                ;
            case BusCodingCompuType.CONST:
                {
                    return BusCoding.Cast(constant, convertedDataType);
                }
                ;
            case BusCodingCompuType.LINEAR:
                {
                    // value = factor * sourceValue + offset
                    // with cast operations
                    object src = BusCoding.Cast(sourceValue, doubleType);
                    object f = BusCoding.Cast(factor, doubleType);
                    object o = BusCoding.Cast(offset, doubleType);
                    // Example: factor 0.5, offset 10, source 20 gives 0.5 * 20 + 10 = 20.
                    object temp = BusCoding.Mult(src, f, out intervalErrorFlag);
                    if (intervalErrorFlag)
                    {
                        return null;
                    }

                    object conv = BusCoding.Plus(temp, o, out intervalErrorFlag);
                    if (intervalErrorFlag)
                    {
                        return null;
                    }

                    return BusCoding.Cast(conv, convertedDataType);
                }
                ;
            case BusCodingCompuType.POLY:
                {
                    // value = sum over numerator coeffs(i) * sourceValue^(i)/ sum over denominator coeffs(i) * sourceValue^(i)
                    // with cast operations
                    // Multiply the coefficient of any given term with the current x value.  
                    // Raise the x value to its next power. 
                    // Sum all of the terms together and return
                    object x = BusCoding.Cast(sourceValue, doubleType);
                    // xPower holds x^i for the current coefficient. It starts at x^0 = 1 and is
                    // multiplied by x after each term.
                    object xPower = BusCoding.Cast(1, doubleType);
                    object num = BusCoding.Cast(0, doubleType);
                    object den;
                    // Coefficient i belongs to x^i, in ascending order. Example: numerator [1, 2],
                    // denominator [1], x = 3 gives (1 + 2*3) / 1 = 7.
                    for (int i = 0; i < numeratorCoeffs.Count; i++)
                    {
                        object temp1 = BusCoding.Mult(xPower, BusCoding.Cast(numeratorCoeffs[i], doubleType), out intervalErrorFlag);
                        if (intervalErrorFlag)
                        {
                            return null;
                        }

                        num = BusCoding.Plus(num, temp1, out intervalErrorFlag);
                        if (intervalErrorFlag)
                        {
                            return null;
                        }

                        xPower = BusCoding.Mult(xPower, x, out intervalErrorFlag);
                        if (intervalErrorFlag)
                        {
                            return null;
                        }
                    }

                    // The power is reset to x^0 so the denominator sums its own series from the
                    // start.
                    xPower = BusCoding.Cast(1, doubleType);
                    // An empty denominator list leaves den at 0 for the division below.
                    den = BusCoding.Cast(0, doubleType);
                    for (int i = 0; i < denominatorCoeffs.Count; i++)
                    {
                        object temp2 = BusCoding.Mult(xPower, BusCoding.Cast(denominatorCoeffs[i], doubleType), out intervalErrorFlag);
                        if (intervalErrorFlag)
                        {
                            return null;
                        }

                        den = BusCoding.Plus(den, temp2, out intervalErrorFlag);
                        if (intervalErrorFlag)
                        {
                            return null;
                        }

                        xPower = BusCoding.Mult(xPower, x, out intervalErrorFlag);
                        if (intervalErrorFlag)
                        {
                            return null;
                        }
                    }

                    // If the helper reports an error from the division, for example when den is 0,
                    // null is returned.
                    object conv = BusCoding.Div(num, den, out intervalErrorFlag);
                    if (intervalErrorFlag)
                    {
                        return null;
                    }

                    return BusCoding.Cast(conv, convertedDataType);
                }
                ;
            case BusCodingCompuType.TEXT:
                {
                    // The same text is returned for every source value inside the interval.
                    return text;
                }
                ;
        }
    }

    /// <summary>
    /// Checks if the source value is in the CompuInterval
    /// </summary>
    /// <param name="sourceValue"> the source value of given source correlating to the Comu interval </param>
    /// <returns>true if the value is in the source interval</returns>
    public bool SourceIsInCompuInterval(object sourceValue)
    {
        // The interval check is done against the limits as already cast to the source data type.
        return sourceCodingInterval.IsInInterval(sourceValue);
    }

    /// <summary>
    /// Checks if the converted value is in the CompuInterval
    /// </summary>
    /// <param name="convertedValue"> the converted value for which it is asked if in Conversion Interval</param>
    /// <returns> true if is in the compu interval</returns>
    public bool ConvertedIsInCompuInterval(object convertedValue)
    {
        // This checks against the interval built by converting the source limits at construction.
        return convertedCodingInterval.IsInInterval(convertedValue);
    }

    #endregion

    #region accessmethods

    /// <summary>
    /// Gets the CompuType
    /// </summary>
    public BusCodingCompuType CompuType
    {
        get => compuType;
    }

    /// <summary> 
    /// Gets the BusCodingIntervslLowerLimit in source unit
    /// </summary>
    public object LowerLimit
    {
        get => sourceCodingInterval.LowerLimit;
    }

    /// <summary>
    /// Gets the BusCodingIntervslUpperLimit in source unit
    /// </summary>
    public object UpperLimit
    {
        get => sourceCodingInterval.UpperLimit;
    }

    /// <summary>
    /// Gets the LowerLimit of the source interval containmin the value
    /// </summary>
    public BusCodingInterval.BusCodingIntervalType LowerLimitIntervalType
    {
        get => sourceCodingInterval.LowerLimitIntervalType;
    }

    /// <summary>
    /// Gets the UpperLimit of the source interval containmin the value
    /// </summary>
    public BusCodingInterval.BusCodingIntervalType UpperLimitIntervalType
    {
        get => sourceCodingInterval.UpperLimitIntervalType;
    }

    /// <summary> 
    /// Exports a string typically for logging purpose with the source value sourceValue, 
    /// convertedValue of the interval and the interval description with:
    /// - the compu method
    /// - the interval limits with attributes
    /// </summary>
    /// <param name="sourceValue">source value to be converted and described</param>
    public string DescriptionWithValues(object sourceValue)
    {
        // ConvertedValue runs here, so an out-of-range source value is shown with an empty conv
        // field.
        return string.Format("src={0} conv={1} {2}", sourceValue, ConvertedValue(sourceValue), Description);
    }

    /// <summary> 
    /// Exports a string typically for logging purpose with the interval description with:
    /// - the compu method
    /// - the interval limits with attributes
    /// </summary>
    public string Description
    {
        get
        {
            switch (compuType)
            {
                case BusCodingCompuType.IDENTICAL:
                    {
                        return $"IDENTICAL {sourceCodingInterval.Description} Unit={convertedUnit}";
                    }
                    ;
                case BusCodingCompuType.CONST:
                    {
                        return $"CONST <{constant}> {sourceCodingInterval.Description} Unit={convertedUnit}";
                    }
                    ;
                case BusCodingCompuType.LINEAR:
                    {
                        // The formula is printed as offset+factor*x using the stored values before
                        // any cast to double.
                        return $"LINEAR <{offset}+{factor}*x> {sourceCodingInterval.Description} {convertedCodingInterval.Description} Unit={convertedUnit}";
                    }
                    ;
                case BusCodingCompuType.POLY:
                    {
                        // The coefficients are not printed; only the source and converted
                        // intervals are shown.
                        return $"POLY {sourceCodingInterval.Description} {convertedCodingInterval.Description} Unit={convertedUnit}";
                    }
                    ;
                case BusCodingCompuType.TEXT:
                    {
                        return $"TEXT <{text}> {sourceCodingInterval.Description} Unit={convertedUnit}";
                    }
                    ;
                // Any unknown compu type is described as NONE.
                default:
                case BusCodingCompuType.NONE:
                    {
                        return $"NONE";
                    }
                    ;
            }
        }
    }

    /// <summary>
    /// Gets the converted unit
    /// </summary>
    public string ConvertedUnit
    {
        get => convertedUnit;
    }
    #endregion

    #region enum

    /// <summary>
    /// The CompuIntervall in this Codingso the BusCodingTable has the following types:
    /// -Identical: the same value as a physical value is sent thorough the bus
    /// -Const: a constant value is sent thorugh the bus
    /// -Linear: a conversion between physical and bus value with offset and factor is done
    /// -Poly: For conversion is a multiple of Coeffs with the power of 0..2.. inside a Polynomial(Ratfunc f(sourceValue)=num/deno) used
    /// -Text: The CompuInterval is in text
    /// </summary>
    public enum BusCodingCompuType
    {
        /// <summary>
        /// This is the default only if no constructor sets the type. Conversion then passes values
        /// through unchanged.
        /// </summary>
        NONE,
        IDENTICAL,
        CONST,
        LINEAR,
        POLY,
        TEXT,
    };
    #endregion enum
}
