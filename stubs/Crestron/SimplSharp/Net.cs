// Stand-in for the processor runtime's IPAddress and IPEndPoint, which its callers take from
// Crestron.SimplSharp; both carry the System.Net values that the TCP server binds to.
namespace Crestron.SimplSharp
{
    public class IPAddress
    {
        public static readonly IPAddress Any = new IPAddress(System.Net.IPAddress.Any);

        internal readonly System.Net.IPAddress Address;

        private IPAddress(System.Net.IPAddress address)
        {
            Address = address;
        }

        public override string ToString()
        {
            return Address.ToString();
        }
    }

    public class IPEndPoint
    {
        internal readonly System.Net.IPEndPoint EndPoint;

        public IPEndPoint(IPAddress address, int port)
        {
            EndPoint = new System.Net.IPEndPoint(address.Address, port);
        }

        public override string ToString()
        {
            return EndPoint.ToString();
        }
    }
}
