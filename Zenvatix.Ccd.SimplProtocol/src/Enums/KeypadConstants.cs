/*
 * Numbers keypad constants from 1 to 16 in declaration order; no member is 0, so a default value
 * of this enum matches none of them.
 */
namespace Zenvatix.Ccd.SimplProtocol.Enums
{
    public enum KeypadConstants
    {
        TileAction = 1,
        DpadAction,
        KeypadNumAction,
        DpadSelectAction,
        BackAction,
        ButtonAction,
        KeypadVisUpdate,
        TileIcon,
        TileStatus,
        TileSecIcon,
        ButtonLabels,
        ButtonIcons,
        TextHeader,
        TextLine1,
        TextLine2,
        TextLine3
    }
}
