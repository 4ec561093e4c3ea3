/*
 * Gives the module helpers that return ints instead of objects or bools. IsNull reports 1 for null
 * and 0 otherwise. The nested wrappers over CEvent and CMutex hide the base methods with new and
 * turn each true/false result into 1/0. SplusNVRAM is an empty structure that the main class
 * creates and assigns as its NVRAM. The critical section is static, so every instance of the class
 * shares one.
 */
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;



namespace UserModule_SIMPL_HOME_SCENE_MANAGER_V4_06
{
    public partial class UserModuleClass_SIMPL_HOME_SCENE_MANAGER_V4_06
    {
        /*
        *********************************************************************************
        * Register Parameters
        *********************************************************************************
		* 
		* Used for critical section (as well as a lock object)
		* 
        */
		
        private static CCriticalSection g_criticalSection = new CCriticalSection();
		
        /*
        *********************************************************************************
        * SimplSharp Helper functions for Wrappers in Includes.usp
        *********************************************************************************
		SIMPL # to SIMPL+, Int Returned - Passing objects not handled - and cannot be passed between Sharp and S+
		*/
		public new int IsNull(object obj)
		{
			if(obj == null)                                                                         
			  return 1;
			else
			  return 0;   
		}

        /// <summary>
        /// Declares no members beyond its constructor.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
            public SplusNVRAM(SplusObject __caller__) : base(__caller__)
            {
            }
        }

        /// <summary>
        /// These methods use new rather than override, so a call through a CEvent-typed reference
        /// runs the base bool-returning versions instead.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__()
            {
            }

            public new void Close()
            {
                base.Close();
            }

            public new int Reset()
            {
                return base.Reset() ? 1 : 0;
            }

            public new int Set()
            {
                return base.Set() ? 1 : 0;
            }

            /// <summary>
            /// Returns 1 when the base Wait returns true for the given timeOutInMs milliseconds,
            /// and 0 otherwise.
            /// </summary>
            public new int Wait(int timeOutInMs)
            {
                return base.Wait(timeOutInMs) ? 1 : 0;
            }
        }

        public class __CMutex__ : CMutex
        {
            public __CMutex__()
            {
            }

            public new void Close()
            {
                base.Close();
            }

            public new void ReleaseMutex()
            {
                base.ReleaseMutex();
            }

            /// <summary>
            /// Uses the same 1/0 mapping as the event wrapper, while ReleaseMutex and Close pass
            /// straight through.
            /// </summary>
            public new int WaitForMutex()
            {
                return base.WaitForMutex() ? 1 : 0;
            }
        }
    }
}
