namespace Zenvatix.Ccd.SimplProtocol.Enums
{
    /// <summary>
    /// Defines possible schedule settings available on a thermostat endpoint
    /// </summary>
    public enum TstatSchedule
    {
        /// <summary>
        /// Each schedule is a single bit, so ScheduleOne | ScheduleThree gives 10 as a combined
        /// mask.
        /// </summary>
        ScheduleOff = 1,
        ScheduleOne = 0x2,
        ScheduleTwo = 0x4,
        ScheduleThree = 0x8,
        ScheduleFour = 0x10
    }
}
