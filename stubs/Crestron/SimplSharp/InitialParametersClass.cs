// Stand-in for the processor runtime's program start-up parameters (InitialParametersClass).
namespace Crestron.SimplSharp
{
    public static class InitialParametersClass
    {
        public static bool ResolveHostName;
    }
}
