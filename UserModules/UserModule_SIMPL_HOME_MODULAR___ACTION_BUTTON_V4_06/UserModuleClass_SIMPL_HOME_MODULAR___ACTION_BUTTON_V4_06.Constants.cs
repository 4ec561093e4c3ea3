/*
 * Index constants that LogosSplusInitialize uses to create each signal and the parameter, and to
 * key each one in its own input, output or parameter list.
 */
using Crestron.Logos.SplusObjects;
namespace UserModule_SIMPL_HOME_MODULAR___ACTION_BUTTON_V4_06
{
    public partial class UserModuleClass_SIMPL_HOME_MODULAR___ACTION_BUTTON_V4_06 : SplusObject
    {
        //Constant Definitions
        
        private const uint DISABLE__DigitalInput__ = 0;
        private const uint HIDE__DigitalInput__ = 1;
        private const uint LABEL__AnalogSerialInput__ = 0;
        private const uint ICON__AnalogSerialInput__ = 1;
        private const uint BUTTONPRESS__DigitalOutput__ = 0;
        private const uint LINKEDLAYOUTNAME__Parameter__ = 10;
    }
}
