/*
 * Declares the module's NVRAM structure, which has no fields and only passes its owner to the
 * base, along with the field that LogosSplusInitialize fills.
 */
using Crestron.Logos.SplusObjects;
namespace UserModule_SIMPL_HOME_MODULAR___ACTION_BUTTON_V4_06
{
    public partial class UserModuleClass_SIMPL_HOME_MODULAR___ACTION_BUTTON_V4_06 : SplusObject
    {
        [SplusStruct(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
        }
        
        SplusNVRAM _SplusNVRAM = null;
        
    }
}
