/*
 * Gives the module an integer null test that returns 1 when the object is null and 0 otherwise.
 */
using Crestron.Logos.SplusObjects;

namespace UserModule_SIMPL_HOME_MODULAR___ACTION_BUTTON_V4_06
{
    public partial class UserModuleClass_SIMPL_HOME_MODULAR___ACTION_BUTTON_V4_06 : SplusObject
    {
        
        public int IsNull (object obj)
        {
            return (obj == null) ? 1 : 0;
        }
        
    }
}
