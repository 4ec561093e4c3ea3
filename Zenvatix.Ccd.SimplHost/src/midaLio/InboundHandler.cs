/*
 * Reads length-prefixed protobuf messages from TCP clients and passes each one, decoded as a
 * MessageWrapper, to a handler supplied by the caller. Listen starts the server. Each connection
 * is added to the shared ClientManager, and the client-update action runs after every connect and
 * every status change. Each client's ClientConnectionState holds a partial length prefix or a
 * partly received message between receive callbacks. Receiving is re-armed after each chunk that
 * has data, so one client's bytes are handled in order.
 */
using System;
using System.Linq;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronSockets;
using Zenvatix.Ccd.SimplHome.Common;
using Zenvatix.Ccd.SimplProtocol.Messages;
using Zenvatix.ProtobufLight;

namespace midaLio
{
  internal sealed class InboundHandler
  {
    /// <summary>
    /// Returning false only leads to a warning being logged for that message. The connection and
    /// the framing state carry on.
    /// </summary>
    public delegate bool InboundMessageHandler(uint clientNumber, MessageWrapper msgWrapper);

    // The longest message a client may announce; a longer length prefix is refused before its
    // buffer is made.
    private const int MaxMessageLength = 65536;

    private readonly ClientManager m_clientManager;

    private ushort m_verb;

    private TCPServer m_server;

    /// <summary>
    /// Called after every connect and after every status change, including disconnects, so clients
    /// can be notified.
    /// </summary>
    private Action m_updateClientsAction;

    private InboundMessageHandler m_inboundMessageProcessor;

    /// <summary>
    /// Handed to every new client's state when that client is added.
    /// </summary>
    private ClientConnectionState.HeartbeatCallback m_heartbeatCallback;

    public InboundHandler(ClientManager parent)
    {
      m_clientManager = parent;
    }

    public TCPServer Listen(ushort verb, EthernetAdapterType eth, Action updateClientsAction, InboundMessageHandler msgProcessor, ClientConnectionState.HeartbeatCallback heartbeatCallback)
    {
      m_verb = verb;
      m_updateClientsAction = updateClientsAction;
      m_inboundMessageProcessor = msgProcessor;
      m_heartbeatCallback = heartbeatCallback;
      // Listens on all addresses. The verb is used as the TCP port.
      IPEndPoint ep = new IPEndPoint(IPAddress.Any, m_verb);
      // Uses a 2048-byte receive buffer per client and accepts up to 10 connections.
      m_server = new TCPServer(ep, 2048, eth, 10);
      m_server.SocketStatusChange += OnListenerStatusChange;
      m_server.WaitForConnectionAsync(OnClientConnected);
      return m_server;
    }

    /// <summary>
    /// Listen for a client connecting to the selected port
    /// </summary>
    /// <param name="myTCPServer"></param>
    /// <param name="clientIndex"></param>
    /// <param name="serverSocketStatus"> </param>
    private void OnListenerStatusChange(TCPServer myTCPServer, uint clientIndex, SocketStatus serverSocketStatus)
    {
      ErrorLog.Notice("{0}: Client {1} has {2}", "InboundHandler (Home)", clientIndex, serverSocketStatus);
      // Every status other than connected removes the client. An unknown index only logs a warning
      // in ClientManager.
      if (serverSocketStatus != SocketStatus.SOCKET_STATUS_CONNECTED)
      {
        m_clientManager.RemoveClient(clientIndex);
      }
      m_updateClientsAction();
    }

    /// <summary>
    /// Handle client connectivity with all the SIMPL data fields here
    /// </summary>
    /// <param name="myTCPServer"></param>
    /// <param name="clientIndex"></param>
    private void OnClientConnected(TCPServer myTCPServer, uint clientIndex)
    {
      // accept a new client after this one connects
      m_server.WaitForConnectionAsync(OnClientConnected);

      string clientAddressPlusPort = myTCPServer.GetAddressServerAcceptedConnectionFromForSpecificClient(clientIndex);
      m_clientManager.AddClient(clientIndex, clientAddressPlusPort, m_heartbeatCallback);   // client state maintenance
      m_updateClientsAction();

      // and wait for data from the client
      m_server.ReceiveDataAsync(clientIndex, OnClientDataReceived);
    }

    /// <summary>
    /// When the server receives data
    /// </summary>
    /// <param name="myTcpServer"></param>
    /// <param name="clientIndex"></param>
    /// <param name="numberOfBytesReceived"></param>
    private void OnClientDataReceived(TCPServer myTcpServer, uint clientIndex, int numberOfBytesReceived)
    {
      // This is fetched before the try block, so an unknown client index throws
      // ArgumentOutOfRangeException out of this callback.
      var ccs = m_clientManager.GetClientState(clientIndex);
      if (numberOfBytesReceived > 0)
      {
        try
        {
          byte[] dataBuf = myTcpServer.GetIncomingDataBufferForSpecificClient(clientIndex);
          int currentDataIndex = 0;
          // A length prefix cut off at the end of the last receive goes in front of this one.
          if (ccs.PartialLengthPrefix != null)
          {
            // For example, if the last receive ended with 0xAC and this one brings 0x02 plus 300
            // payload bytes, the buffer becomes 302 bytes and is parsed from the start.
            dataBuf = ccs.PartialLengthPrefix.Concat(dataBuf.Take(numberOfBytesReceived)).ToArray();
            numberOfBytesReceived = dataBuf.Length;
            ccs.PartialLengthPrefix = null;
          }
          while (currentDataIndex < numberOfBytesReceived)
          {
            if (ccs.State == ClientConnectionState.StateMachine.Pending)
            {
              // Each prefix byte but the last has its top bit set, so a prefix that runs to the end
              // of this receive is kept until the next one.
              int prefixEnd = currentDataIndex;
              while (prefixEnd < numberOfBytesReceived && (dataBuf[prefixEnd] & 0x80) != 0) prefixEnd++;
              // Every remaining byte has its top bit set, so the prefix's last byte has not
              // arrived yet.
              if (prefixEnd == numberOfBytesReceived)
              {
                ccs.PartialLengthPrefix = dataBuf.Skip(currentDataIndex).Take(numberOfBytesReceived - currentDataIndex).ToArray();
                break;
              }
              var lengthBuilder = new ProtobufInput(dataBuf, currentDataIndex, numberOfBytesReceived - currentDataIndex);
              ccs.MsgLength = lengthBuilder.ReadLength();
              // The exception is caught below. The rest of this buffer is dropped, and receiving
              // is re-armed.
              if (ccs.MsgLength > MaxMessageLength)
              {
                throw new InvalidOperationException("Message length " + ccs.MsgLength + " is over " + MaxMessageLength);
              }
              // This skips the prefix bytes. For a length of 300 the prefix is 0xAC 0x02, so the
              // index moves on by 2.
              currentDataIndex += ProtobufUtil.ComputeLengthSize(ccs.MsgLength);
              if (ccs.MsgLength > 0)
              {
                ccs.Message = new byte[ccs.MsgLength];
                // The whole message is in this buffer, so it is processed now and the loop goes on
                // with any following message.
                if (numberOfBytesReceived >= currentDataIndex + ccs.MsgLength)
                {
                  Array.Copy(dataBuf, currentDataIndex, ccs.Message, 0, ccs.MsgLength);
                  currentDataIndex += ccs.MsgLength;

                  // Process total message
                  if (!ProcessMessageToMessageWrapper(ccs))
                  {
                    ErrorLog.Warn("{0}: Complete message could not be processed for client {1}", "InboundHandler (Home)", clientIndex);
                  }
                }
                else
                {
                  // MsgPos counts the payload bytes held so far. For example, a length of 300 with
                  // 100 bytes left in this buffer stores 100 and switches to Collecting.
                  ccs.MsgPos = numberOfBytesReceived - currentDataIndex;
                  Array.Copy(dataBuf, currentDataIndex, ccs.Message, 0, ccs.MsgPos);
                  ccs.State = ClientConnectionState.StateMachine.Collecting;
                  currentDataIndex = numberOfBytesReceived;
                }
              }
              else
              {
                throw new InvalidOperationException("Should we ever get a message with zero length?");
              }
            }
            else if (numberOfBytesReceived >= currentDataIndex + ccs.MsgBytesLeft)
            {
              // In the Collecting state, the rest of the message fits in this buffer, so it is
              // copied in after the bytes already held.
              Array.Copy(dataBuf, currentDataIndex, ccs.Message, ccs.MsgPos, ccs.MsgBytesLeft);
              currentDataIndex += ccs.MsgBytesLeft;

              // Process remainder
              if (!ProcessMessageToMessageWrapper(ccs))
              {
                ErrorLog.Warn("{0}: Tail message could not be processed for client {1}", "InboundHandler (Home)", clientIndex);
              }

              // The next byte is then read as a new length prefix.
              ccs.State = ClientConnectionState.StateMachine.Pending;
            }
            else
            {
              // The message is still incomplete, so the whole remainder is taken and MsgPos grows
              // by that much.
              int copyCount = numberOfBytesReceived - currentDataIndex;
              Array.Copy(dataBuf, currentDataIndex, ccs.Message, ccs.MsgPos, copyCount);
              ccs.MsgPos += copyCount;
              currentDataIndex = numberOfBytesReceived;
            }
          }
        }
        catch (Exception ex)
        {
          JalriNex.LogError("InboundHandler (Home)", "OnCHDataReceived", "Error during data receive: {0}", ex);
        }
        finally
        {
          // This runs in finally, so receiving continues even when a message fails to parse or is
          // refused.
          m_server.ReceiveDataAsync(clientIndex, OnClientDataReceived);
        }
      }
      else
      {
        // A receive of zero bytes does not re-arm receiving, so reception for this client stops
        // here.
        ErrorLog.Notice("{0}: Terminating client {1} receive", "InboundHandler (Home)", clientIndex);
      }
    }

    private bool ProcessMessageToMessageWrapper(ClientConnectionState ccs)
    {
      var payloadLink = new ProtobufInput(ccs.Message, 0, ccs.Message.Length);
      var response = new MessageWrapper();
      try
      {
        // The whole collected buffer is decoded as one MessageWrapper. A decode error is logged
        // and reported as false.
        response.MergeFrom(payloadLink, ccs.Message.Length);
      }
      catch (Exception e)
      {
        ErrorLog.Error("{0}: Malformed message: {1}", "InboundHandler (Home)", e.Message);
        return false;
      }
      // The result is the handler's own result for this client and message.
      return m_inboundMessageProcessor(ccs.ClientIndex, response);
    }
  }

}
