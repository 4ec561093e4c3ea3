/*
 * Numbers Osh constants from 1 to 14 in declaration order; the blind members run from
 * BlindToggleCommand at 7 to BlindEnable at 13.
 */
namespace Zenvatix.Ccd.SimplProtocol.Enums
{
    /// <summary>
    /// Constants specific to Osh source endpoints
    /// </summary>
    public enum OshConstants
    {
        TileIconUpdate = 1,
        TileSecIconUpdate,
        TileStatusUpdate,
        TileActionUpdate,
        AptInfoUpdate,
        WarningUpdate,
        BlindToggleCommand,
        BlindUpCommand,
        BlindDownCommand,
        BlindStopCommand,
        BlindState,
        BlindVisibility,
        BlindEnable,
        TriggerWeatherEvent
    }
}
