namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Defines the interface for a secured lpdu as well as the acutal pdu it represents.
    /// </summary>
    public interface ISecuredBusLPDU : IBusLPDU
    {
        /// <summary>
        /// The PDU carried inside this secured PDU. It is settable, so it may be assigned after
        /// construction.
        /// </summary>
        IBusLPDU AuthenticLpdu
        { get; set; }

    }
}
