/*
 * Holds one client's receive state for a length-prefixed message stream and runs a periodic
 * heartbeat for that client. Outside code updates the public receive fields (State, Message,
 * MsgLength, MsgPos, PartialLengthPrefix), and MsgBytesLeft is derived from them. StartHeartbeat
 * replaces any running timer and calls the callback with ClientIndex once per period.
 * StopHeartbeat disposes the timer and clears the callback. Instances sort by ClientIndex.
 */
namespace Zenvatix.Ccd.SimplHome.Common 
{
	using System;
    using Crestron.SimplSharp;


	public class ClientConnectionState : IComparable<ClientConnectionState>
	{
		private CTimer _heartbeatTimer = null;
		private int _heartbeatPeriod;
		private HeartbeatCallback _heartbeatCb = null;

		public uint ClientIndex;
		public uint InstanceId;
		public Version SimplHomeVersion;

		public enum StateMachine
		{
			Pending,
			Collecting,
		}

		public StateMachine State;
		public byte[] Message;
		public int MsgLength;
		public int MsgPos;
		// The first bytes of a length prefix that a receive cut off.
		public byte[] PartialLengthPrefix;
		public string ClientIp;

		public delegate void HeartbeatCallback(uint clientId);

		public ClientConnectionState(uint index)
		{
			// The default period is 20000 ms, since CTimer periods are in milliseconds.
			_heartbeatPeriod = 20000;
			ClientIndex = index;
		}

		public ClientConnectionState(uint index, int heartbeatPeriod)
			: this(index)
		{
			_heartbeatPeriod = heartbeatPeriod;
		}

		public int MsgBytesLeft
		{
			// For example, MsgLength 100 and MsgPos 40 give 60.
			get { return this.MsgLength - this.MsgPos; }
		}


		public void StartHeartbeat(HeartbeatCallback cb)
		{
			// Stopping first means a repeated start never leaves the earlier timer firing.
			this.StopHeartbeat();
			_heartbeatCb = cb;
			_heartbeatTimer = new CTimer(HeartbeatTimerCb,
			                             null,
			                             _heartbeatPeriod,
			                             _heartbeatPeriod);
		}


		public void StopHeartbeat()
		{
			if (_heartbeatTimer != null)
			{
				_heartbeatTimer.Stop ();
				_heartbeatTimer.Dispose ();
				_heartbeatTimer = null;
			}
			_heartbeatCb = null;
		}


		void HeartbeatTimerCb(object o)
		{
			// Copying the field to a local means a StopHeartbeat that runs between the check and
			// the call cannot cause a null invocation.
			HeartbeatCallback cb = _heartbeatCb;
			if (cb != null) 
			{
				cb (this.ClientIndex);
			}
		}


		public int CompareTo(ClientConnectionState other)
		{
			if (other == null) 
			{
				// Returning -1 puts this instance before a null, so nulls sort last.
				return (-1);
			}

			return this.ClientIndex.CompareTo (other.ClientIndex);
		}

	} 
} 
