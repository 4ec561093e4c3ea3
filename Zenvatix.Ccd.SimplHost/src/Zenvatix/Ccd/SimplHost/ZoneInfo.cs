/*
 * Models one security zone inside an area and relays zone state and bypass requests between the
 * SIMPL side and its parent area. RegisterZone stores the zone's identity and hands the zone to
 * OrphanageHolder, and the AreaInfo parent later links itself through ConnectParent. Bypass
 * requests raised on the SIMPL side go to the parent's BypassZone. Bypass commands arriving from
 * the parent are passed out through the BypassCommand delegate. Active states are tracked in
 * CurrentState as offset indexes.
 */
using System.Collections.Generic;

using Crestron.SimplSharp;
using midaLio;
using Zenvatix.Ccd.SimplHost.Orphanages;
// ReSharper disable ExplicitCallerInfoArgument

namespace Zenvatix.Ccd.SimplHost
{
    public class ZoneInfo : ASecurityModule
    {

        public delegate void UpdateBypassDelegate(ushort value);
        IZoneCommand _commandParent;
        public ZoneInfo()
        {
        }

        public UpdateBypassDelegate BypassCommand { get; set; }

        public uint AreaId { get; private set; }

        public uint ZoneId { get; private set; }

        public string ZoneName { get; private set; }

        public uint ZoneType { get; private set; }

        public List<int> CurrentState { get; private set; }

        public bool SupportsBypass { get; private set; }

        /// <summary>
        /// Only a supportsBypass value of exactly 1 counts as true; 0, 2 or any other value gives
        /// false.
        /// </summary>
        public void RegisterZone(
            ushort systemId, ushort areaId, ushort zoneId, SimplSharpString zoneName, ushort zoneType, ushort supportsBypass)
        {
            RegisterSecurityModule(areaId);
            AreaId = areaId;
            ZoneId = zoneId;
            ZoneName = zoneName.ToString();
            ZoneType = zoneType;
            SupportsBypass = supportsBypass == 1;
            OrphanageHolder.Instance.Register(this);
        }

        /// <summary>
        /// Needs ConnectParent to have been called with an AreaInfo, since the parent is cast to
        /// that type.
        /// </summary>
        public void UpdateBypass(ushort state)
        {
            (_commandParent as AreaInfo).BypassZone(ZoneId, state);
        }

        public void ConnectParent(IZoneCommand zoneCmd)
        {
            _commandParent = zoneCmd;
        }

        /// <summary>
        /// The delegate is copied to a local before the null check, so a null delegate makes the
        /// call a no-op. The uint state is narrowed to ushort.
        /// </summary>
        public void BypassZone(uint state)
        {
            var fp = BypassCommand;
            if (fp != null)
            {
                fp((ushort) state);
            }
        }

        /// <summary>
        /// Active states are kept as the index plus 10000. For example, index 3 with state 1 adds
        /// 10003 and reports 10003 to the parent. State 0 removes 10003 if present and reports the
        /// raw 3. Setting the same index on twice adds it twice.
        /// </summary>
        public void UpdateZoneState(ushort stateIndex, ushort state)
        {
            if ( CurrentState == null )
            {
                CurrentState = new List<int>();
            }
            if ( state == 1 )
            {
                stateIndex += 10000;
                CurrentState.Add( stateIndex );
            }
            else
            {
                var removeValue = stateIndex + 10000;
                if ( CurrentState.Contains( removeValue ) )
                {
                    CurrentState.Remove( removeValue );
                }
            }
            
            if (_commandParent != null)
            {
                _commandParent.UpdateZoneState(ZoneId, stateIndex);
            }
        }


        /// <summary>
        /// AreaInfo is the only allowed parent type, and a new list is built on each read.
        /// </summary>
        public override IEnumerable<System.Type> GoodParents {
            get {
                var lst = new List<System.Type> { typeof (AreaInfo)
                    };
                return lst;
            }
        }
      
    }
}
