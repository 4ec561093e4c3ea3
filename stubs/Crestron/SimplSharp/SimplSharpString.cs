// Stand-in for the processor runtime's SimplSharpString, the text carrier between S+ modules and
// SIMPL# libraries.
namespace Crestron.SimplSharp
{
    public class SimplSharpString
    {
        private readonly string _text;

        public SimplSharpString(string text)
        {
            _text = text ?? string.Empty;
        }

        public static implicit operator SimplSharpString(string text)
        {
            return new SimplSharpString(text);
        }

        public override string ToString()
        {
            return _text;
        }
    }
}
