namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Fixed sizes of the bus coding.
    /// </summary>
    public enum BusCodingUintLimits : uint
    {
        BitsPerByte = 8,
    }
}
