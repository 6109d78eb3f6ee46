/*
 * Declares a startable, stoppable channel that sends a raw byte packet and returns a string.
 */
namespace torneTec.ControlDesk.BusDecoder.TSharkDecoder
{
    public interface ITSharkCommunicator
    {
        string SendPacket(byte[] packet);

        bool Start();
        void Stop();
    }
}
