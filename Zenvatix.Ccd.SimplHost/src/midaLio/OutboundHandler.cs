using System;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronSockets;
using Zenvatix.Ccd.SimplProtocol.Messages;

namespace midaLio
{
  internal sealed class OutboundHandler
  {
    private sealed class OutboundMessage
    {
      public uint ClientIndex;
      public MessageWrapper Message;
    }

    private TCPServer m_tcpServer;

    // message queue to be used by this instance of simple host
    private CrestronQueue<OutboundMessage> m_messages = new CrestronQueue<OutboundMessage>(1000);
    private CCriticalSection m_criticalSection = new CCriticalSection();

    public OutboundHandler(TCPServer server)
    {
      m_tcpServer = server;
      // Starts the sending loop on a pool thread, so messages enqueued any time after construction
      // get sent.
      CrestronInvoke.BeginInvoke(outputHandler);
    }

    private void outputHandler(Object notUsed)
    {
      // The loop never returns; a failed send is logged and the next message is taken.
      while (true)
      {
        try
        {
          var msg = m_messages.Dequeue();
          processQueuedMessage(msg);
        }
        catch (Exception ex)
        {
          if (ex.Message.Contains("Thread was being aborted"))
          {
            // created for the reset sequence since CF won't abort a threadpool operation
            ErrorLog.Notice("{0}: Message queue shutting down: {1}, {2}", "OutboundHandler", ex.GetType().Name, ex.Message);
          }
          else
          {
            ErrorLog.Error("{0}: Message queue handler hit a problem: {1}, Stack Trace: {2}", "OutboundHandler", ex.Message, ex.StackTrace);
          }
        }
      }
    }

    public void Enqueue(uint clientNumber, MessageWrapper wrapper)
    {
      var om = new OutboundMessage
      {
        ClientIndex = clientNumber,
        Message = wrapper
      };

      try
      {
        // The lock makes the IsFull check and the Enqueue one step, so two callers cannot both
        // claim the last free slot.
        m_criticalSection.Enter();
        if (m_messages.IsFull)
        {
          // When the queue is full, the message is logged and dropped; the caller is never
          // blocked.
          ErrorLog.Error("{0}: Unable to queue message ({1}/{2}): {3}", "OutboundHandler", m_messages.Count, 1000, wrapper.InnerMessage.ToString());
        }
        else
        {
          m_messages.Enqueue(om);
        }
      }
      finally
      {
        m_criticalSection.Leave();
      }
    }

    /// <summary>
    /// Process protocol Message by type and send matching response if applicable.
    /// </summary>
    /// <param name="om"></param>
    private void processQueuedMessage(OutboundMessage om)
    {
      // Packets are built on the sender thread, so serialization stays off the caller's path, and
      // an exception here lands in the loop's catch.
      byte[] packet = om.Message.BuildPacket();
      m_tcpServer.SendData(om.ClientIndex, packet, packet.Length);
    }

    /// <summary>
    /// Redefine the queue size in case using App has configured a different queue size - deletes any entries currently in queue!
    /// </summary>
    /// <param name="newSize"></param>
    public void ResizeQueue(int newSize)
    {
      m_messages.Dispose();
      m_messages = new CrestronQueue<OutboundMessage>(newSize);
    }
  }
}
