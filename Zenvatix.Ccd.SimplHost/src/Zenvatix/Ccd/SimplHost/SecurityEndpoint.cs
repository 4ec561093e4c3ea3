/*
 * Represents a security system as an endpoint that owns areas and at most one keypad. It keeps the
 * last known area, alarm and LED states and forwards each change to the host, tagged with this
 * endpoint's instance and unique IDs. Areas and the keypad arrive through AddArea, AddKeypad or
 * the IParent Adopt method, and each child is then told its parent through ConnectParent.
 * CreateSecurityControl must run first, because Initialise sets the IDs that ParentId and every
 * host message use. Commands going down to children look up the area by ID or use the keypad, so
 * that child must already have been added.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Crestron.SimplSharp;

using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplProtocol;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplProtocol.Messages;
using Zenvatix.Ccd.SimplHost.Orphanages;
using midaLio;

namespace Zenvatix.Ccd.SimplHost
{
    public class SecurityEndpoint : AEndpoint, IIndexedBinaryUpdateable, IAreaUpdateable, IAreaCommand, IZoneUpdateable, IKeypadCommand, IParent
    {
        public SecurityEndpoint() : base()
        {
            // Starts with six zero entries, and RegisterSupportedCommands appends after them, so
            // the first registered command sits at position 6.
            this.CommandList = new List<uint> { 0, 0, 0, 0, 0, 0 };
            this.AreaStates = new Dictionary<uint, uint>();
            this.AlarmStates = new Dictionary<uint, uint>();
            this.ZoneBypass = new Dictionary<uint, uint>();
            // Starts empty and is grown on demand by UpdateLedStates rather than being sized up
            // front.
            this.LedStates = new List<uint>();
            this.SetAreas(new Dictionary<uint, AreaInfo>());
        }

        private string name;

        private int index;

        private KeypadInfo keypad;

        private Dictionary<uint, AreaInfo> areas;

        internal string GetName() { return name; }

        internal void SetName(string value) { name = value; }

        internal int GetIndex() { return index; }

        internal void SetIndex(int value) { index = value; }

        internal KeypadInfo GetKeypad() { return keypad; }

        internal void SetKeypad(KeypadInfo value) { keypad = value; }

        internal Dictionary<uint, AreaInfo> GetAreas() { return areas; }

        internal void SetAreas(Dictionary<uint, AreaInfo> value) { areas = value; }

        //properties
        public List<uint> CommandList
        {
            get;
            private set;
        }

        public Dictionary<uint, uint> AreaStates
        {
            get;
            private set;
        }

        public Dictionary<uint, uint> AlarmStates
        {
            get;
            private set;
        }

        public Dictionary<uint, uint> ZoneBypass
        {
            get;
            private set;
        }

        public List<uint> LedStates
        {
            get;
            private set;
        }

        public string KeypadText
        {
            get;
            private set;
        }

        //methods

        internal override Zenvatix.Ccd.SimplProtocol.Enums.EndpointType GetEndpointType()
        {
            return Zenvatix.Ccd.SimplProtocol.Enums.EndpointType.Security;
        }

        public void CreateSecurityControl(ushort uniqueId, SimplSharpString verNumber, SimplSharpString friendlyName, ushort instId)
        {
            // Initialise supplies the IDs used by ParentId and by every host message, so it runs
            // before this endpoint is registered with the orphanage holder.
            Initialise(uniqueId, verNumber, friendlyName, instId);

            // Add the class to the container
            OrphanageHolder.Instance.Register(this);
        }

        public void AddArea(AreaInfo area)
        {
            // SetAreas accepts null, so the dictionary is recreated here before it is used.
            if (GetAreas() == null) SetAreas(new Dictionary<uint, AreaInfo>());

            // A new area starts with zero as both its area state and its alarm state, which keeps
            // AreaStates, AlarmStates and the area map keyed alike. A duplicate ID leaves the
            // first area in place and only logs an error.
            if (!GetAreas().ContainsKey(area.AreaId))
            {
                AreaStates.Add(area.AreaId, 0);
                AlarmStates.Add(area.AreaId, 0);
                GetAreas().Add(area.AreaId, area);
            }
            else
            {
                ErrorLog.Error("Error: Duplicate Area, a security area may only contain one area with this ID!");
            }

            // This runs for duplicates too, so a rejected area still has this endpoint connected
            // as its parent.
            area.ConnectParent(this);
        }


        public void AddKeypad(KeypadInfo kp)
        {
            // A later keypad replaces the earlier one, because only one is held.
            this.SetKeypad(kp);
            this.GetKeypad().ConnectParent(this);
        }

        public void RegisterSupportedCommands(ushort inputProp)
        {
            // Zero is skipped, and any other value is appended even if it is already listed.
            if (inputProp != 0)
            {
                CommandList.Add(inputProp);
            }
        }

        #region IParent implementation

        public int ChildCount
        {
            get
            {
                // Areas are counted through AreaStates, which AddArea fills in step with the area
                // map; for example, three areas plus a keypad give 4.
                var nAreas = AreaStates.Count;
                var nKeypad = GetKeypad() == null ? 0 : 1;

                return nAreas + nKeypad;
            }
        }

        public string ParentId
        {
            get { return this.UniqueId.ToString(); }
        }

        public void Adopt(IChild orphan)
        {
            // A child that is neither a keypad nor an area is ignored.
            if(orphan is KeypadInfo)
            {
                this.AddKeypad(orphan as KeypadInfo);
            } 
            else if(orphan is AreaInfo)
            {
                this.AddArea(orphan as AreaInfo);
            }
            return;
        }

        #endregion

        #region Updates

        public void UpdateAreaState(uint index, uint value)
        {
            // The indexer assigns, so an index that was never added through AddArea creates a new
            // entry instead of throwing.
            AreaStates[index] = value;
            EndpointRegistry.GetHost().SendIndexedIntegerValue(this.InstanceId, this.UniqueId, (uint)Zenvatix.Ccd.SimplProtocol.Enums.SecurityConstants.AreaStateUpdate, index, value);
        }

        public void UpdateAlarmState(uint index, uint value)
        {
            AlarmStates[index] = value;
            EndpointRegistry.GetHost().SendIndexedIntegerValue(this.InstanceId, this.UniqueId, (uint)Zenvatix.Ccd.SimplProtocol.Enums.SecurityConstants.AlarmStateUpdate, index, value);
        }

        public void ReportPasscode(uint areaIdx, bool passcodeOk)
        {
            EndpointRegistry.GetHost().SendIndexedBinaryState(this.InstanceId, this.UniqueId, (uint)Zenvatix.Ccd.SimplProtocol.Enums.SecurityConstants.PasscodeResult, areaIdx, passcodeOk);
        }

        public void UpdateAreaZoneState(uint index, uint value)
        {
            // Zone states are forwarded to the host without being stored.
            EndpointRegistry.GetHost().SendIndexedIntegerValue(this.InstanceId, this.UniqueId, (uint)Zenvatix.Ccd.SimplProtocol.Enums.SecurityConstants.ZoneStateUpdate, index, value);
        }

        public void UpdateKeypadText(string text)
        {
            this.KeypadText = text;
            EndpointRegistry.GetHost().SendStringValue(this.InstanceId, this.UniqueId, (uint)Zenvatix.Ccd.SimplProtocol.Enums.SecurityConstants.SecKpTextUpdate, text);
        }

        public void UpdateLedStates(uint index, uint value)
        {
            // Pads the list with zeros up to the index first. For example, an empty list and index
            // 3 grow to four entries, and only the last entry receives the value.
            while (LedStates.Count <= (int)index)
            {
                LedStates.Add(0);
            }
            LedStates[(int)index] = value;
            EndpointRegistry.GetHost().SendIndexedIntegerValue(this.InstanceId, this.UniqueId, (uint)Zenvatix.Ccd.SimplProtocol.Enums.SecurityConstants.KpLedUpdate, index, value);
        }
        public void UpdateIndexedBinaryState(uint cmdIndex, uint index, bool state)
        {
            // Needs a keypad to have been added first, and cmdIndex is passed to the keypad as the
            // last argument.
            this.GetKeypad().UpdateKeypress(index, state, cmdIndex);
        }

        public void UpdateAreaValue(uint index, uint value, string passcode)
        {
            // The area must already be registered, because the dictionary indexer throws
            // KeyNotFoundException for an unknown ID; the value is cut to 16 bits.
            GetAreas()[index].UpdateState((ushort)value, passcode);
        }

        public void UpdateBypassZone(uint indexArea, uint indexZone, uint state)
        {
            // Like UpdateAreaValue, this needs indexArea to name an area that has already been
            // added.
            GetAreas()[indexArea].BypassZone(indexZone, state);
        }

        #endregion
    }
}
