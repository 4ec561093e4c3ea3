/*
 * Holds the single host server and all registered endpoints for the program in static state. A
 * separate critical section guards each of the two. Endpoints are keyed by instance id plus
 * normalized friendly name, and unique ids must also be distinct. Registration rejects a repeat of
 * either key with an error log entry. Queries return new lists or computed values built under the
 * lock, so callers can iterate them without holding it.
 */
using System;
using Crestron.SimplSharp;
using System.Linq;
using System.Collections.Generic;
using Zenvatix.Ccd.SimplHost;
using Zenvatix.Ccd.SimplHost.Orphanages;

namespace midaLio
{

    internal static class EndpointRegistry
    {
        private static SimplServer _server = null;

        /// <summary>
        /// These two fields are read and written without a lock. They are copied from the host at
        /// registration and can be overwritten by SetHostVersion.
        /// </summary>
        private static int _simplAsmVerMajor = 0;
        private static int _simplAsmVerMinor = 0;

        private static CCriticalSection _hostLocker = new CCriticalSection();
        private static CCriticalSection _endpointsLocker = new CCriticalSection();
        private static Dictionary<string, AEndpoint> _endpoints = new Dictionary<string, AEndpoint>();

        /// <summary>
        /// The first host to register wins, and its assembly version is recorded; any later call
        /// only logs an error.
        /// </summary>
        public static void RegisterHost(SimplServer host)
        {
            try
            {
                _hostLocker.Enter();
                if (_server == null)
                {
                    _simplAsmVerMajor = host.SimplAsmVer.Major;
                    _simplAsmVerMinor = host.SimplAsmVer.Minor;
                    _server = host;
                }
                else
                {
                    ErrorLog.Error("Cannot register the Host as one is already registered (only one is allowed per program slot).");

                }
            }
            finally
            {
                _hostLocker.Leave();
            }
        }

        public static SimplServer GetHost()
        {
            try
            {
                _hostLocker.Enter();
                return _server;
            }
            finally
            {
                _hostLocker.Leave();
            }
        }

        public static void RegisterEndpoint(AEndpoint endpoint)
        {
            AddEndpoint(endpoint);
        }
        private static void AddEndpoint(AEndpoint endpoint)
        {
            // The unique-id check runs before this method takes the lock, through
            // FindEndpointByUniqueId, which enters the same lock on its own.
            var key = EndpointRegistry.GetKey(endpoint.InstanceId, endpoint.FriendlyName);
            var existUniqueId = EndpointRegistry.FindEndpointByUniqueId(endpoint.UniqueId);
            if (existUniqueId != null)
            {
                ErrorLog.Error("Cannot register the endpoint. '" + endpoint.FriendlyName + "' is re-using Unique ID '" + endpoint.UniqueId + "'.");
                return;
            }

            try
            {
                _endpointsLocker.Enter();
                if (_endpoints.ContainsKey(key))
                {
                    ErrorLog.Error("Cannot register the endpoint. '" + endpoint.FriendlyName + "' already registered.");
                }
                else
                {
                    _endpoints.Add(key, endpoint);
                }
            }
            finally
            {
                _endpointsLocker.Leave();
            }
        }

        public static AEndpoint FindEndpointByUniqueId(uint uniqueId)
        {
            try
            {
                _endpointsLocker.Enter();
                // This is a linear scan that returns the first endpoint with a matching unique id,
                // or null.
                var ep = _endpoints.Values.FirstOrDefault(x => x.UniqueId == uniqueId);
                return ep;

            }
            finally
            {
                _endpointsLocker.Leave();
            }
        }

        public static List<AEndpoint> GetAllEndpoints()
        {
            try
            {
                _endpointsLocker.Enter();
                return _endpoints.Values.ToList();

            }
            finally
            {
                _endpointsLocker.Leave();
            }
        }
        public static List<AEndpoint> GetLegacyEndpoints()
        {
            try
            {
                _endpointsLocker.Enter();
                return _endpoints.Values.Where(x => !x.IsManager()).ToList();
            }
            finally
            {
                _endpointsLocker.Leave();
            }
        }
        public static List<AEndpoint> GetEntityEndpoints()
        {
            try
            {
                _endpointsLocker.Enter();
                return _endpoints.Values.Where(x => x.IsManager()).ToList();
            }
            finally
            {
                _endpointsLocker.Leave();
            }
        }
        /// <summary>
        /// An endpoint counts if its own instance id is 0, if the query id is 0, or if the two ids
        /// match. For example, with endpoints on instances 0, 5 and 7, a query for 5 gives 2 and a
        /// query for 0 gives 3.
        /// </summary>
        public static int CountEndpointsForInstance(uint instanceId)
        {
            var count = 0;
            try
            {
                _endpointsLocker.Enter();
                foreach (var ep in _endpoints.Values)
                {
                    if (ep.InstanceId == 0 || instanceId == 0 || ep.InstanceId == instanceId)
                    {
                        count++;
                    }
                }
            }
            finally
            {
                _endpointsLocker.Leave();
            }
            return count;
        }

        /// <summary>
        /// The name is trimmed and upper-cased, so instance 3 with " Kitchen " yields "3-KITCHEN".
        /// Names that differ only in case or outer spaces collide within one instance.
        /// </summary>
        private static string GetKey(uint ipId, string name)
        {
            return string.Format("{0}-{1}", ipId, name.Trim().ToUpper());
        }

        /// <summary>
        /// Each endpoint's hash is XOR-combined, so the result does not depend on dictionary order,
        /// and an empty registry gives 0.
        /// </summary>
        public static int GetEndpointHash()
        {
            var hash = 0;
            try
            {
                _endpointsLocker.Enter();
                foreach (var ep in _endpoints.Values)
                {
                    hash = hash ^ ep.EndpointHash();
                }
            }
            finally
            {
                _endpointsLocker.Leave();
            }

            return hash;
        }
        public static int GetHostMajorVersion()
        {

            return _simplAsmVerMajor;
        }
        public static int GetHostMinorVersion()
        {

            return _simplAsmVerMinor;
        }
        public static void SetHostVersion(int majorVer, int minorVer)
        {
            _simplAsmVerMajor = majorVer;
            _simplAsmVerMinor = minorVer;
        }
    }
}
