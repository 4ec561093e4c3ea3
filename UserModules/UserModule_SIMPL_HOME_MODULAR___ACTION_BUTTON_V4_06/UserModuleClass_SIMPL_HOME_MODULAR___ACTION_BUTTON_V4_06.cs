/*
 * Declares a static critical section and wrappers for CEvent and CMutex. The wrapper methods hide
 * the base methods and turn their true or false results into 1 or 0.
 */
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_SIMPL_HOME_MODULAR___ACTION_BUTTON_V4_06
{
    public partial class UserModuleClass_SIMPL_HOME_MODULAR___ACTION_BUTTON_V4_06 : SplusObject
    {
        /// <summary>
        /// Because it is static, all instances of this module class share one lock.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();

        public class __CEvent__ : CEvent
        {
            public __CEvent__() : base() {}
            public new void Close()
            {
                base.Close();
            }
            
            
            public new int Reset()
            {
                // Maps true to 1 and false to 0, and Set, Wait and WaitForMutex convert their
                // results the same way.
                return (base.Reset() == true) ? (1) : (0);
            }
            
            
            public new int Set()
            {
                return (base.Set() == true) ? (1) : (0);
            }
            
            
            /// <summary>
            /// Waits up to timeOutInMs milliseconds and reports the base result as 1 or 0.
            /// </summary>
            public new int Wait( int timeOutInMs )
            {
                return (base.Wait( timeOutInMs ) == true) ? (1) : (0);
            }
            
            
        }
        
        public class __CMutex__ : CMutex
        {
            public __CMutex__() : base() {}
            public new void Close()
            {
                base.Close();
            }
            
            
            public new void ReleaseMutex()
            {
                base.ReleaseMutex();
            }
            
            
            public new int WaitForMutex()
            {
                return (base.WaitForMutex() == true) ? (1) : (0);
            }
            
            
        }
        
    }
}
