/*
 * Models one security area that is a child of a SecurityEndpoint through ASecurityModule and is
 * itself the parent of ZoneInfo children. RegisterArea records the parent security id, the name
 * and the area id, then offers the area to OrphanageHolder. Zones arrive through Adopt and
 * AddZone, and ConnectParent attaches a parent IAreaCommand. Commands flow down through the
 * AreaCommand delegate. Area, alarm, zone and passcode results flow up to that IAreaCommand, and
 * each such call does nothing while none is attached.
 */
using Crestron.SimplSharp;
using System.Collections.Generic;
using Zenvatix.Ccd.SimplHost.Orphanages;
using midaLio;

namespace Zenvatix.Ccd.SimplHost
{
    public class AreaInfo : ASecurityModule, IParent, IZoneCommand
    {
        public delegate void UpdateStateDelegate(ushort value, SimplSharpString passcode);

        /// <summary>
        /// State codes used by UpdateAreaState; the two values above DISARMED, up to NOT_READY, are
        /// replaced by DISARMED.
        /// </summary>
        public const ushort DISARMED = 9;
        public const ushort NOT_READY = 11;

        IAreaCommand _parentCmd;

        uint _areaId;

        string _areaName;

        int _currentState;

        UpdateStateDelegate _areaCmd;

        Dictionary<uint, ZoneInfo> _zones;

        /// <summary>
        /// Last reported state per zone id, starting at 0 when a zone is added; it shares its keys
        /// with the zone table.
        /// </summary>
        Dictionary<uint, uint> zoneStates;
           
        public AreaInfo()
        {
        }
        
        public UpdateStateDelegate AreaCommand
        {
            get { return _areaCmd; }
            set { _areaCmd = value; }
        }

        public uint AreaId
        {
            get
            {
                return this._areaId;
            }
        }

        public string AreaName
        {
            get
            {

                return this._areaName;
            }
        }

        public int CurrentState
        {
            get
            {
                return this._currentState;
            }
        }

        public void RegisterArea(ushort parentSecId, ushort areaId, SimplSharpString areaName)
        {
            RegisterSecurityModule(parentSecId);
            _areaName = areaName.ToString();
            _areaId = areaId;
            
            OrphanageHolder.Instance.Register(this);
        }

        public void ConnectParent(IAreaCommand areaCmd)
        {
            _parentCmd = areaCmd;
        }

        /// <summary>
        /// Both tables are created on the first zone. A duplicate id logs an error and keeps the
        /// first entry, yet the new zone is still connected to this area.
        /// </summary>
        public void AddZone(ZoneInfo zone)
        {
            if (GetZones() == null)
            {
                SetZones(new Dictionary<uint, ZoneInfo>());
            }

            if (ZoneStates == null)
            {
                ZoneStates = new Dictionary<uint, uint>();
            }

            if (!GetZones().ContainsKey(zone.ZoneId))
            {
                ZoneStates.Add(zone.ZoneId, 0);
                GetZones().Add(zone.ZoneId, zone);
            }
            else
            {
                JalriNex.LogError("AreaInfo", "AddZone", "Duplicate Zone, a security zone may only contain one zone with this ID!");
            }

            zone.ConnectParent(this);
        }

        /// <summary>
        /// The value is narrowed to ushort before the delegate runs; with no delegate set, the
        /// command is dropped.
        /// </summary>
        public void UpdateState(uint value, string passcode)
        {
            UpdateStateDelegate f = AreaCommand;
            if (f != null)
            {
                f((ushort)value, (SimplSharpString)passcode);
            }
        }

        /// <summary>
        /// value must be the id of a zone already added; an unknown id throws KeyNotFoundException,
        /// and before any zone exists the table is null.
        /// </summary>
        public void BypassZone(uint value, uint state)
        {
            GetZones()[value].BypassZone(state);
        }

        /// <summary>
        /// Any nonzero value counts as an accepted passcode.
        /// </summary>
        public void ReportPasscode(ushort passcodeOk)
        {
            if (_parentCmd != null)
            {
                _parentCmd.ReportPasscode(_areaId, passcodeOk > 0);
            }
        }

        /// <summary>
        /// For example, 10 logs "Ready" and 11 logs "Not Ready", and both are stored and sent as 9.
        /// All other values pass unchanged, and the stored state is the remapped one.
        /// </summary>
        public void UpdateAreaState(ushort value)
        {         
            if(value > DISARMED && value <= NOT_READY)
            {
                string b = (value == DISARMED + 1 ? "Ready" : "Not Ready");

                JalriNex.LogWarn("SecurityArea", "UpdateAreaState", "State {0} is known to cause exceptions in Crestron Home. Sending value 'Disarmed' to Crestron Home instead...", b);
                value = DISARMED;
            }

            _currentState = value;
            
            if (_parentCmd != null)
            {
                _parentCmd.UpdateAreaState(_areaId, value);
            }
        }

        public void UpdateAlarmState(ushort value)
        {
            if (_parentCmd != null)
            {
                _parentCmd.UpdateAlarmState(_areaId, value);
            }
        }

        /// <summary>
        /// The indexer sets or adds the entry, so even an id never added is stored. ZoneStates must
        /// exist, though, which needs at least one added zone. The parent receives only the zone
        /// index, not this area's id.
        /// </summary>
        public void UpdateZoneState(uint index, uint stateIndex)
        {
            ZoneStates[index] = stateIndex;
            if (_parentCmd != null)
            {
                _parentCmd.UpdateAreaZoneState(index, stateIndex);
            }
        }

        internal Dictionary<uint, ZoneInfo> GetZones() { return _zones; }
        internal void SetZones(Dictionary<uint, ZoneInfo> zones) { _zones = zones; }
        public Dictionary<uint, uint> ZoneStates { get => zoneStates; private set => zoneStates = value; }

        #region IParent implementation
        public int ChildCount
        {
            get
            {
                // Reads ZoneStates, which stays null until the first zone is added, so this returns
                // zero before that.
                return ZoneStates == null ? 0 : ZoneStates.Count;
            }
        }

        /// <summary>
        /// The area id as decimal text, the same form ASecurityModule uses for ParentIdRef.
        /// </summary>
        public string ParentId
        {
            get
            {
                return AreaId.ToString();
            }
        }

        /// <summary>
        /// Children other than ZoneInfo are ignored.
        /// </summary>
        public void Adopt(IChild orphan)
        {
            if(orphan is ZoneInfo)
            {
                AddZone(orphan as ZoneInfo);
            }
        } 
        #endregion
    }
}
