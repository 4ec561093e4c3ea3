// Stand-in for the processor runtime's TCP server (Crestron.SimplSharp.CrestronSockets): a
// listener on a real System.Net.Sockets socket that serves several clients, numbered from 1, each
// with its own receive buffer, and reports through the callers' callbacks.
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace Crestron.SimplSharp.CrestronSockets
{
    public enum SocketStatus
    {
        SOCKET_STATUS_NO_CONNECT,
        SOCKET_STATUS_CONNECTED,
    }

    /// <summary>The network adapter to serve on; only carried, this stand-in serves the end point it is given.</summary>
    public enum EthernetAdapterType
    {
    }

    public delegate void TCPServerSocketStatusChangeHandler(TCPServer server, uint clientIndex, SocketStatus status);

    public delegate void TCPServerClientConnectCallback(TCPServer server, uint clientIndex);

    public delegate void TCPServerReceiveCallback(TCPServer server, uint clientIndex, int numberOfBytesReceived);

    public class TCPServer
    {
        private sealed class Client
        {
            public Socket Socket;
            public byte[] Buffer;
        }

        private readonly System.Net.IPEndPoint _endPoint;
        private readonly int _bufferSize;
        private readonly int _maxConnections;
        private readonly Dictionary<uint, Client> _clients = new Dictionary<uint, Client>();
        private Socket _listener;

        public TCPServer(IPEndPoint localEndPoint, int bufferSize, EthernetAdapterType adapter, int maxConnections)
        {
            _endPoint = localEndPoint.EndPoint;
            _bufferSize = bufferSize;
            _maxConnections = maxConnections;
        }

        /// <summary>Raised with SOCKET_STATUS_CONNECTED when a client is accepted and with another status when it goes.</summary>
        public event TCPServerSocketStatusChangeHandler SocketStatusChange;

        /// <summary>Accepts one client (starting to listen on the first call) and then calls back with its index.</summary>
        public void WaitForConnectionAsync(TCPServerClientConnectCallback callback)
        {
            lock (_clients)
            {
                if (_listener == null)
                {
                    _listener = new Socket(_endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    _listener.Bind(_endPoint);
                    _listener.Listen(_maxConnections);
                }
            }
            AcceptOne(callback);
        }

        private async void AcceptOne(TCPServerClientConnectCallback callback)
        {
            uint clientIndex = 0;
            while (clientIndex == 0)
            {
                Socket socket;
                try
                {
                    socket = await _listener.AcceptAsync().ConfigureAwait(false);
                }
                catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
                {
                    ErrorLog.Error("TCPServer: accept on {0} failed: {1}", _endPoint, ex.Message);
                    return;
                }
                lock (_clients)
                {
                    for (uint i = 1; i <= _maxConnections && clientIndex == 0; i++)
                    {
                        if (!_clients.ContainsKey(i))
                            clientIndex = i;
                    }
                    if (clientIndex != 0)
                        _clients.Add(clientIndex, new Client { Socket = socket, Buffer = new byte[_bufferSize] });
                }
                // all places taken: the connection is refused and the wait goes on
                if (clientIndex == 0)
                    socket.Close();
            }
            Raise(() => OnStatus(clientIndex, SocketStatus.SOCKET_STATUS_CONNECTED));
            Raise(() => callback(this, clientIndex));
        }

        /// <summary>Receives once from the client into its buffer, then calls back with the byte count;
        /// 0 when the client has gone, after which SocketStatusChange reports it.</summary>
        public void ReceiveDataAsync(uint clientIndex, TCPServerReceiveCallback callback)
        {
            Client client = Find(clientIndex);
            if (client != null)
                ReceiveOne(clientIndex, client, callback);
        }

        private async void ReceiveOne(uint clientIndex, Client client, TCPServerReceiveCallback callback)
        {
            int count;
            try
            {
                count = await client.Socket.ReceiveAsync(new ArraySegment<byte>(client.Buffer), SocketFlags.None).ConfigureAwait(false);
            }
            catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
            {
                count = 0;
            }
            Raise(() => callback(this, clientIndex, count));
            if (count <= 0)
            {
                Raise(() => OnStatus(clientIndex, SocketStatus.SOCKET_STATUS_NO_CONNECT));
                lock (_clients)
                    _clients.Remove(clientIndex);
                client.Socket.Close();
            }
        }

        public byte[] GetIncomingDataBufferForSpecificClient(uint clientIndex)
        {
            Client client = Find(clientIndex);
            return client == null ? null : client.Buffer;
        }

        /// <summary>The client's IP address.</summary>
        public string GetAddressServerAcceptedConnectionFromForSpecificClient(uint clientIndex)
        {
            Client client = Find(clientIndex);
            return client == null ? string.Empty : ((System.Net.IPEndPoint)client.Socket.RemoteEndPoint).Address.ToString();
        }

        /// <summary>Sends the first length bytes of data to the client; nothing is sent to a client that is not connected.</summary>
        public void SendData(uint clientIndex, byte[] data, int length)
        {
            Client client = Find(clientIndex);
            if (client != null)
                client.Socket.Send(data, 0, length, SocketFlags.None);
        }

        private Client Find(uint clientIndex)
        {
            lock (_clients)
            {
                Client client;
                return _clients.TryGetValue(clientIndex, out client) ? client : null;
            }
        }

        private void OnStatus(uint clientIndex, SocketStatus status)
        {
            TCPServerSocketStatusChangeHandler handler = SocketStatusChange;
            if (handler != null)
                handler(this, clientIndex, status);
        }

        // a callback that throws is reported; it does not end the server
        private static void Raise(Action call)
        {
            try
            {
                call();
            }
            catch (Exception ex)
            {
                ErrorLog.Error("TCPServer: callback threw {0}", ex);
            }
        }
    }
}
