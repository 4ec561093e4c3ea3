/*
 * Keeps a lock's state, auto-lock, privacy, PIN, volume and battery details, and forwards each
 * update to the host returned by EndpointRegistry under a fixed value index. Each public Update…
 * method stores the value through its internal setter and then sends it, using a binary state for
 * the on/off settings and integers or a string for the rest. Entry state and error updates are
 * dropped unless SetShowEntryState has enabled them first. Commands from the host come back
 * through UpdateActionTrigger and UpdateIntegerValue, which only invoke the matching delegate and
 * leave the stored fields unchanged.
 */
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplHost;
using midaLio;
using Enums = Zenvatix.Ccd.SimplProtocol.Enums;

namespace Zenvatix.Ccd.SimplHomeHost.Endpoints.Lock
{
    public class LockEndpoint : AEndpoint, IActionUpdateable, IIntegerUpdateable
    {
        /// <summary>
        /// Called when a lock action has been triggered.
        /// </summary>
        public SPlusIntegerDelegate StateChanged { get; set; }
        /// <summary>
        /// Called when the pin code limit has been changed.
        /// </summary>
        public SPlusIntegerDelegate PinCodeLimitChanged { get; set; }
        /// <summary>
        /// Called when the autolock delay has been changed.
        /// </summary>
        public SPlusIntegerDelegate AutoLockDelayChanged { get; set; }
        /// <summary>
        /// Called when the private mode has been changed.
        /// </summary>
        public SPlusIntegerDelegate PrivacyChanged { get; set; }
        /// <summary>
        /// Called when the autolock has been changed.
        /// </summary>
        public SPlusIntegerDelegate AutoLockChanged { get; set; }
        /// <summary>
        /// Called when the pin attempts has been changed.
        /// </summary>
        public SPlusIntegerDelegate PinAttemptsChanged { get; set; }
        /// <summary>
        /// Called when the volume has been changed.
        /// </summary>
        public SPlusIntegerDelegate VolumeChanged { get; set; }

        /// <inheritdoc />
        internal override Enums.EndpointType GetEndpointType() => Enums.EndpointType.Lock;

        /// <inheritdoc />
        internal override bool IsManager() => true;

        private uint _attemptLimit;
        internal uint GetPinAttempts()
        {
            return _attemptLimit;
        }
        internal void SetPinAttempts(uint value)
        {
            _attemptLimit = value;
        }

        /// <summary>
        /// Set only through the public SetPinSupportsAllCharacters wrapper, which turns the ushort
        /// flag into a bool.
        /// </summary>
        private bool _isPinAllowAllCharacters;
        internal bool GetPinSupportsAllCharacters()
        {
            return _isPinAllowAllCharacters;
        }
        internal void SetPinSupportsAllCharacters2(bool value)
        {
            _isPinAllowAllCharacters = value;
        }

        /// <summary>
        /// Gates UpdateEntryState and UpdateEntryError; it starts false, so both drop their input
        /// until SetShowEntryState(1) is called.
        /// </summary>
        private bool _showEntryState;
        internal bool GetShowEntryEnabled()
        {
            return _showEntryState;
        }
        internal void SetShowEntryEnabled(bool value)
        {
            _showEntryState = value;
        }

        private uint _delayTime;
        internal uint GetDelayTime()
        {
            return _delayTime;
        }
        internal void SetDelayTime(uint value)
        {
            _delayTime = value;
        }

        private bool _isCharging;
        internal bool GetIsCharging()
        {
            return _isCharging;
        }
        internal void SetIsCharging(bool value)
        {
            _isCharging = value;
        }

        private bool _isRechargeable;
        internal bool GetIsRechargeable()
        {
            return _isRechargeable;
        }
        internal void SetIsRechargeable(bool value)
        {
            _isRechargeable = value;
        }

        private bool _isAutoEnabled;
        internal bool GetAutoLockEnabled()
        {
            return _isAutoEnabled;
        }
        internal void SetAutoLockEnabled(bool value)
        {
            _isAutoEnabled = value;
        }

        private bool _isPrivacyEnabled;
        internal bool GetPrivacyModeEnabled()
        {
            return _isPrivacyEnabled;
        }
        internal void SetPrivacyModeEnabled(bool value)
        {
            _isPrivacyEnabled = value;
        }

        private uint _state;
        internal uint GetLockState()
        {
            return _state;
        }
        internal void SetLockState(uint value)
        {
            _state = value;
        }

        private uint _batteryPercentage;
        internal uint GetBatteryPercentage()
        {
            return _batteryPercentage;
        }
        internal void SetBatteryPercentage(uint value)
        {
            _batteryPercentage = value;
        }

        private uint _batteryCycles;
        internal uint GetBatteryChargeCycles()
        {
            return _batteryCycles;
        }
        internal void SetBatteryChargeCycles(uint value)
        {
            _batteryCycles = value;
        }

        private uint _batteryMinutes;
        internal uint GetBatteryMinutes()
        {
            return _batteryMinutes;
        }
        internal void SetBatteryMinutes(uint value)
        {
            _batteryMinutes = value;
        }

        private uint _batteryType;
        internal uint GetBatteryType()
        {
            return _batteryType;
        }
        internal void SetBatteryType(uint value)
        {
            _batteryType = value;
        }

        private string _customBatteryType;
        internal string GetCustomBatteryType()
        {
            return _customBatteryType;
        }
        internal void SetCustomBatteryType(string value)
        {
            _customBatteryType = value;
        }

        private uint _batteryCount;
        internal uint GetBatteryCount()
        {
            return _batteryCount;
        }
        internal void SetBatteryCount(uint value)
        {
            _batteryCount = value;
        }

        private uint _volumeLevel;
        internal uint GetVolumeLevel()
        {
            return _volumeLevel;
        }
        internal void SetVolumeLevel(uint value)
        {
            _volumeLevel = value;
        }

        private uint _entryState;
        internal uint GetEntryState()
        {
            return _entryState;
        }
        internal void SetEntryState(uint value)
        {
            _entryState = value;
        }

        private uint _entryError;
        internal uint GetEntryError()
        {
            return _entryError;
        }
        internal void SetEntryError(uint value)
        {
            _entryError = value;
        }

        /// <summary>
        /// Only exactly 1 sets the flag; 0, 2 or any other value clears it.
        /// </summary>
        public void SetPinSupportsAllCharacters(ushort state)
        {
            SetPinSupportsAllCharacters2(state == 1);
        }

        public void SetShowEntryState(ushort showEntryState)
        {
            SetShowEntryEnabled(showEntryState == 1);
        }

        public void UpdateState(ushort state)
        {
            SetLockState(state);
            // The lock state is sent as an integer under value index 10.
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, 10, state);
        }

        public void UpdateAutoLockEnabled(ushort enabled)
        {
            SetAutoLockEnabled(enabled == 1);
            // Sends the stored flag read back through the getter, which equals enabled == 1, as a
            // binary state under index 2.
            EndpointRegistry.GetHost().SendBinaryState(InstanceId, UniqueId, 2, GetAutoLockEnabled());
        }

        public void UpdatePrivacyModeEnabled(ushort enabled)
        {
            SetPrivacyModeEnabled(enabled == 1);
            // Privacy mode goes out as binary state index 4, with only exactly 1 treated as
            // enabled.
            EndpointRegistry.GetHost().SendBinaryState(InstanceId, UniqueId, 4, GetPrivacyModeEnabled());
        }

        public void UpdateBatteryPercentage(ushort percentage)
        {
            SetBatteryPercentage(percentage);
            // Battery values use indices 12 for percentage, 13 for minutes, 15 for charge cycles,
            // 17 for type, 19 for count, 18 for charging and 20 for rechargeable; none of them are
            // range-checked.
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, 12, percentage);
        }

        public void UpdateBatteryMinutes(ushort minutes)
        {
            SetBatteryMinutes(minutes);
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, 13, minutes);
        }

        public void UpdateBatteryChargeCycles(ushort chargeCycles)
        {
            SetBatteryChargeCycles(chargeCycles);
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, 15, chargeCycles);
        }

        public void UpdateBatteryIsCharging(ushort isCharging)
        {
            SetIsCharging(isCharging == 1);
            // Charging is a binary state under index 18; only exactly 1 counts as charging.
            EndpointRegistry.GetHost().SendBinaryState(InstanceId, UniqueId, 18, GetIsCharging());
        }

        public void UpdateBatteryType(ushort type)
        {
            SetBatteryType(type);
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, 17, type);
        }

        public void UpdateBatteryCount(ushort count)
        {
            SetBatteryCount(count);
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, 19, count);
        }

        public void UpdateVolumeLevel(ushort volume)
        {
            SetVolumeLevel(volume);
            // Volume goes out under index 22, the auto-lock delay under 3 and PIN attempts under
            // 5, with no limits applied.
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, 22, volume);
        }

        public void UpdateDelayTime(ushort delay)
        {
            SetDelayTime(delay);
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, 3, delay);
        }

        public void UpdatePinAttempts(ushort attempts)
        {
            SetPinAttempts(attempts);
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, 5, attempts);
        }

        public void UpdateBatteryIsRechargeable(ushort isRechargable)
        {
            SetIsRechargeable(isRechargable == 1);
            EndpointRegistry.GetHost().SendBinaryState(InstanceId, UniqueId, 20, GetIsRechargeable());
        }

        public void UpdateCustomBatteryType(string customType)
        {
            SetCustomBatteryType(customType);
            // The custom type string is stored and sent under index 21 exactly as received.
            EndpointRegistry.GetHost().SendStringValue(InstanceId, UniqueId, 21, customType);
        }

        public void UpdateEntryState(ushort state)
        {
            // When showing entry state is disabled, the value is neither stored nor sent, so
            // GetEntryState keeps its previous value.
            if (!GetShowEntryEnabled()) return;

            SetEntryState(state);
            // Entry state goes out under index 31 and entry error under index 32.
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, 31, state);
        }

        public void UpdateEntryError(ushort error)
        {
            if (!GetShowEntryEnabled()) return;

            SetEntryError(error);
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, 32, error);
        }

        #region IActionUpdateable
        /// <inheritdoc />
        public void UpdateActionTrigger(uint index)
        {
            // Only action indices 0, 1 and 4 reach StateChanged, each passing its own index as the
            // value; any other index is ignored.
            switch (index)
            {
                case 0:
                    StateChanged?.Invoke((ushort) index);
                    break;
                case 4:
                    StateChanged?.Invoke((ushort) index);
                    break;
                case 1:
                    StateChanged?.Invoke((ushort) index);
                    break;
            }
        }
        #endregion

        #region IIntegerUpdateable
        /// <inheritdoc />
        public void UpdateIntegerValue(uint index, uint value)
        {
            // Routes incoming integer commands by index: 2 auto-lock, 3 auto-lock delay, 4
            // privacy, 5 PIN attempts and 6 volume. Indices 2 and 4 arrive here as integers even
            // though the matching feedback goes out as binary states. The stored fields are not
            // changed here.
            switch (index)
            {
                case 3:
                    AutoLockDelayChanged?.Invoke((ushort)value);
                    break;
                case 4:
                    PrivacyChanged?.Invoke((ushort)value);
                    break;
                case 2:
                    AutoLockChanged?.Invoke((ushort)value);
                    break;
                case 6:
                    VolumeChanged?.Invoke((ushort)value);
                    break;
                case 5:
                    PinAttemptsChanged?.Invoke((ushort)value);
                    break;
            }
        }
        #endregion
    }
}
