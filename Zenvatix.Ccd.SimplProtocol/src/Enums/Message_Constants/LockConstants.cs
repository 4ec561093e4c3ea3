/*
 * Gives every lock constant an explicit value: commands at 0 to 6, state and battery values at 10
 * to 21, volume at 22 and entry values at 31 and 32.
 */
namespace Zenvatix.Ccd.SimplProtocol.Enums.Message_Constants
{
    /// <summary>
    /// Constants specific to the control system <code>LockInfo</code> endpoint.
    /// </summary>
    public enum LockConstants
    {
        Lock = 0,
        Unlock = 1,
        SetAutoLock = 2,
        SetAutoLockDelay = 3,
        SetPrivacyMode = 4,
        SetWrongPinCodeEntryLimit = 5,
        SetVolumeLevel = 6,

        /// <summary>
        /// Starts at 10, which leaves 7 to 9 free after the commands.
        /// </summary>
        State = 10,
        Error = 11,
        BatteryPercentage = 12,
        BatteryMinutes = 13,
        BatteryHealth = 14,
        BatteryChargeCycles = 15,
        BatteryState = 16,
        BatteryType = 17,
        BatteryIsCharging = 18,
        BatteryCount = 19,
        BatteryIsRechargeable = 20,
        BatteryCustomType = 21,

        VolumeLevel = 22,

        EntryState = 31,
        EntryError = 32
    }
}
