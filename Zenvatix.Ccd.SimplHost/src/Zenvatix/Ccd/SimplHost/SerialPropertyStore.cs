/*
 * Holds one string value as a property store and renders it with a "Serial: " prefix.
 */
using Zenvatix.Ccd.SimplProtocol;


namespace Zenvatix.Ccd.SimplHost
{
    public class SerialPropertyStore : APropertyStore
    {

        private string m_Value; // backing field....

        public SerialPropertyStore(string value)
        {
            this.Value = value;
        }

        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public override string ToString()
        {
            // A null value renders as the prefix alone.
            return "Serial: " + this.Value;
        }
    }
}
