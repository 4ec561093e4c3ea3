/*
 * Base for host endpoints: it holds the ids, name and version and registers the endpoint with
 * EndpointRegistry. It also derives an integer hash and an ordering from those values. Subclasses
 * supply GetEndpointType and may override IsManager.
 */
using Crestron.SimplSharp;
using System;
using Zenvatix.Ccd.SimplHost;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplProtocol.Messages;
using midaLio;

namespace Zenvatix.Ccd.SimplHost
{
    public abstract partial class AEndpoint : IComparable<AEndpoint>
    {
        private ushort _uniqueId;
        private ushort _instanceId;
        private string _friendlyName;
        private Version _version;

        protected AEndpoint()
        {
        }

        /// <summary>
        /// Registration comes last so the registry sees every field set; new Version throws for
        /// text that is not a dotted version such as "1.2.3".
        /// </summary>
        public void Initialise(ushort id, SimplSharpString verNum, SimplSharpString epName, ushort instId)
        {
            UniqueId = id;
            FriendlyName =  epName.ToString();
            InstanceId = instId;
            Version = new Version(verNum.ToString());
            
            EndpointRegistry.RegisterEndpoint(this);
        }

        public ushort UniqueId { get => _uniqueId; set => _uniqueId = value; }
        public ushort InstanceId { get => _instanceId; set => _instanceId = value; }
        public string FriendlyName { get => _friendlyName; set => _friendlyName = value; }
        public Version Version { get => _version; set => _version = value; }

        internal abstract EndpointType GetEndpointType();

        internal virtual bool IsManager()
        {
            return false;
        }

        /// <summary>
        /// Packs UniqueId into the high 16 bits and InstanceId into the low ones, so 2 and 5 give
        /// 0x20005. It then XORs in the type shifted left by 8 and, when the name is non-empty, the
        /// name hash.
        /// </summary>
        public virtual int EndpointHash()
        {
            if (string.IsNullOrEmpty(FriendlyName))
            {
                return ((UniqueId << 16 | InstanceId) ^ ((int)GetEndpointType() << 8));
            }
            
            return ((UniqueId << 16 | InstanceId) ^ HashString(FriendlyName) ^ ((int)GetEndpointType() << 8));
        }

        /// <summary>
        /// Each character is shifted by 0 to 3 bits in turn, so "AB" gives 65 ^ (66 &lt;&lt; 1) =
        /// 197.
        /// </summary>
        public int HashString(string str)
        {
            int hash = 0;

            for (int i = 0; i < str.Length; ++i)
            {
                hash ^= (str[i] << (i % 4));
            }

            return hash;
        }

        /// <summary>
        /// Orders by UniqueId alone, so endpoints sharing an id compare equal; other must not be
        /// null.
        /// </summary>
        public int CompareTo(AEndpoint other)
        {
            return UniqueId.CompareTo(other.UniqueId);
        }
    }
}
