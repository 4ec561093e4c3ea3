/*
 * Empty base type for stored property values such as AnalogPropertyStore.
 */
using Crestron.SimplSharp;

namespace Zenvatix.Ccd.SimplHost
{
    public class APropertyStore
    {
        public APropertyStore()
        {
        }
    }
}
