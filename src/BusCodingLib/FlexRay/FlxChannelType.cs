/*
 * Defines the two channel identifiers, A and B, as enum values.
 */
namespace torneTec.BusCodingLib.FlexRay
{
    public enum FlxChannelType
    {
        /// <summary>
        /// With default numbering, A is 0 and B is 1.
        /// </summary>
        A,
        B
    }
}
