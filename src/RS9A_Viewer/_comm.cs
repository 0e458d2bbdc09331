/*
 * Holds a connection flag, a port name and an integer status as public fields.
 */
namespace RS9A_Viewer
{
    public class _comm
    {
        public bool IsConnectOK;
        public string PortName;
        public int Status;       
    }
}
