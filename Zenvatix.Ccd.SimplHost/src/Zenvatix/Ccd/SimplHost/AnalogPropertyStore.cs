/*
 * Holds one unsigned analog value; ToString gives text such as "Analog: 42".
 */
namespace Zenvatix.Ccd.SimplHost
{
    public class AnalogPropertyStore : APropertyStore
    {
        uint _value;

        public AnalogPropertyStore(uint value)
        {
            this.Value = value;
        }

        public uint Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public override string ToString()
        {
            return string.Format("Analog: " + Value);
        }
    }
}
