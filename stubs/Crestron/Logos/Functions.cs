// Stand-in for the processor runtime's S+ function library (Crestron.Logos.SplusLibrary.Functions).
using System.Threading;
using System.Threading.Tasks;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        public static bool TestForTrue(int value)
        {
            return value != 0;
        }

        public static bool TestForTrue(bool value)
        {
            return value;
        }

        public static int BoolToInt(bool value)
        {
            return value ? 1 : 0;
        }

        public static int ToInteger(int value)
        {
            return value;
        }

        /// <summary>Drives the output high, and low again after time hundredths of a second, without waiting.</summary>
        public static void Pulse(int time, DigitalOutput output)
        {
            output.Value = 1;
            Task.Delay(time * 10).ContinueWith(t => output.Value = 0);
        }

        /// <summary>Waits time hundredths of a second.</summary>
        public static void Delay(int time)
        {
            Thread.Sleep(time * 10);
        }

        /// <summary>The 1-based place, in its signal array, of the input whose change runs the handler.</summary>
        public static int GetLastModifiedArrayIndex(SignalEventArgs args)
        {
            return args.ArrayIndex;
        }

        public static int Length(CrestronString text)
        {
            return text.ToString().Length;
        }

        /// <summary>The first count characters (all of them when count is larger; none when it is not positive).</summary>
        public static CrestronString Left(CrestronString text, int count)
        {
            string s = text.ToString();
            return s.Substring(0, count <= 0 ? 0 : count > s.Length ? s.Length : count);
        }

        /// <summary>The last count characters (all of them when count is larger; none when it is not positive).</summary>
        public static CrestronString Right(CrestronString text, int count)
        {
            string s = text.ToString();
            int n = count <= 0 ? 0 : count > s.Length ? s.Length : count;
            return s.Substring(s.Length - n);
        }

        public static string ObjectToString(object value)
        {
            return value == null ? string.Empty : value.ToString();
        }
    }
}
