// Stand-in for the processor runtime's Crestron.SimplSharp.Reflection.Assembly, used to report the
// version of the calling library.
using System.Runtime.CompilerServices;

namespace Crestron.SimplSharp.Reflection
{
    public class Assembly
    {
        private readonly System.Reflection.Assembly _assembly;

        private Assembly(System.Reflection.Assembly assembly)
        {
            _assembly = assembly;
        }

        /// <summary>The assembly whose code calls this method.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Assembly GetExecutingAssembly()
        {
            return new Assembly(System.Reflection.Assembly.GetCallingAssembly());
        }

        public System.Reflection.AssemblyName GetName()
        {
            return _assembly.GetName();
        }
    }
}
