/*
 * Tracks connected clients by id under a single critical section and starts or stops each client's
 * heartbeat as clients are added or removed. Alongside the dictionary it keeps an id list and a
 * state list. On every change those lists are replaced with new ones, not edited in place, so the
 * getters return them directly without copying.
 */
using Crestron.SimplSharp;
using System;
using System.Collections.Generic;
using System.Linq;

namespace midaLio
{
    internal sealed class ClientManager
    {
        /// <summary>
        /// Guards the dictionary and both snapshot lists; every public method enters it and leaves
        /// it in a finally block.
        /// </summary>
        private CCriticalSection _clientLocker = new CCriticalSection();
        private Dictionary<uint, Zenvatix.Ccd.SimplHome.Common.ClientConnectionState> _clients = new Dictionary<uint, Zenvatix.Ccd.SimplHome.Common.ClientConnectionState>();
        /// <summary>
        /// This is a snapshot of the dictionary keys, rebuilt whenever the key set changes.
        /// </summary>
        private List<uint> _registeredClientIdx = new List<uint>();
        private List<Zenvatix.Ccd.SimplHome.Common.ClientConnectionState> _registeredClients = new List<Zenvatix.Ccd.SimplHome.Common.ClientConnectionState>();

        public ClientManager() { }

        public int GetClientCount()
        {
            try
            {
                _clientLocker.Enter();
                return _clients.Count;
            }
            finally
            {
                _clientLocker.Leave();
            }
        }

        public List<Zenvatix.Ccd.SimplHome.Common.ClientConnectionState> GetClientStateList()
        {
            try
            {
                _clientLocker.Enter();
                return _registeredClients;
            }
            finally
            {
                _clientLocker.Leave();
            }
        }

        public List<uint> GetClientIds()
        {
            try
            {
                _clientLocker.Enter();
                return _registeredClientIdx;
            }
            finally
            {
                _clientLocker.Leave();
            }
        }

        /// <summary>
        /// The new state gets its IP and heartbeat callback here. Its heartbeat is started only
        /// after the state lists are rebuilt, while the lock is still held.
        /// </summary>
        public void AddClient(uint clientId, string ip, Zenvatix.Ccd.SimplHome.Common.ClientConnectionState.HeartbeatCallback callback)
        {
            try
            {
                _clientLocker.Enter();
                var connState = new Zenvatix.Ccd.SimplHome.Common.ClientConnectionState(clientId);
                connState.ClientIp = ip;
                // A reconnect with a known id stops the old state's heartbeat and replaces the
                // state; the id list is left as is because the keys did not change.
                if (_clients.ContainsKey(clientId))
                {
                    ErrorLog.Warn("{0}: Re-creating client {1} state", nameof(ClientManager), clientId);
                    _clients[clientId].StopHeartbeat();
                    _clients[clientId] = connState;
                }
                else
                {
                    _clients.Add(clientId, connState);
                    _registeredClientIdx = new System.Collections.Generic.List<uint>(_clients.Keys);
                }

                // The values list is rebuilt in both branches, because a reconnect replaces the
                // stored state object even when the keys stay the same.
                _registeredClients = _clients.Values.ToList();
                connState.StartHeartbeat(callback);
            }
            finally
            {
                _clientLocker.Leave();
            }
        }

        /// <summary>
        /// An unknown id only logs a warning. A known id has its heartbeat stopped before removal,
        /// and both snapshots are then rebuilt.
        /// </summary>
        public void RemoveClient(uint clientId)
        {
            try
            {
                _clientLocker.Enter();
                if (_clients.ContainsKey(clientId))
                {
                    _clients[clientId].StopHeartbeat();
                    _clients.Remove(clientId);
                    _registeredClientIdx = new System.Collections.Generic.List<uint>(_clients.Keys);
                    _registeredClients = _clients.Values.ToList();
                }
                else
                {
                    ErrorLog.Warn("{0}: Closing non-existant client {1}", nameof(ClientManager), clientId);
                }
            }
            finally
            {
                _clientLocker.Leave();
            }
        }

        /// <summary>
        /// An unknown id throws ArgumentOutOfRangeException; the finally block still releases the
        /// lock.
        /// </summary>
        public Zenvatix.Ccd.SimplHome.Common.ClientConnectionState GetClientState(uint clientId)
        {
            try
            {
                _clientLocker.Enter();

                if (this._clients.ContainsKey(clientId))
                {
                    return this._clients[clientId];
                }

                throw new ArgumentOutOfRangeException("Non-existant client index!");
            }
            finally
            {
                _clientLocker.Leave();
            }
        }
    }
}
