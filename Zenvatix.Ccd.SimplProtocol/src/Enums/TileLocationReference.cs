namespace Zenvatix.Ccd.SimplProtocol.Enums
{
    /// <summary>
    /// Flags for notifying the client of what specific location qualifiers, to include with a command.
    /// </summary>
    public enum TileLocationReference
    {
        /// <summary>Request only control commands with a RoomName after their RootName</summary>
        InRoom = 0,

        /// <summary>Request only control commands with a LocationName after their RootName</summary>
        InHome,

        /// <summary>Request all possible control commands</summary>
        AllLocations
    }
}
