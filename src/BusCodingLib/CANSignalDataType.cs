/*
 * Value data types passed as the last argument of every NewSignal overload.
 */
namespace torneTec.BusCodingLib
{
    public enum CANSignalDataType

    {

        INT,

        SINGLE,

        DOUBLE,

        UINT,

    }

}
