// Stand-in for the processor runtime's S+ string (Crestron.Logos.SplusObjects.CrestronString):
// text with an optional maximum length, compared and joined by value.
using System;
using Crestron.SimplSharp;

namespace Crestron.Logos.SplusObjects
{
    public class CrestronString
    {
        private readonly int _maxLength;
        private string _text = string.Empty;

        /// <summary>A string variable of at most maxLength characters (0: no limit); longer values are cut.</summary>
        public CrestronString(CrestronStringEncoding encoding, int maxLength, SplusObject owner)
        {
            _maxLength = maxLength;
        }

        private CrestronString(string text)
        {
            _text = text ?? string.Empty;
        }

        public static implicit operator CrestronString(string text)
        {
            return new CrestronString(text);
        }

        public void UpdateValue(CrestronString value)
        {
            string text = value == null ? string.Empty : value._text;
            _text = _maxLength > 0 && text.Length > _maxLength ? text.Substring(0, _maxLength) : text;
        }

        public SimplSharpString ToSimplSharpString()
        {
            return new SimplSharpString(_text);
        }

        public override string ToString()
        {
            return _text;
        }

        public static CrestronString operator +(CrestronString a, CrestronString b)
        {
            return new CrestronString(a.ToString() + b.ToString());
        }

        public static bool operator ==(CrestronString a, CrestronString b)
        {
            if (ReferenceEquals(a, b))
                return true;
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                return false;
            return string.Equals(a._text, b._text, StringComparison.Ordinal);
        }

        public static bool operator !=(CrestronString a, CrestronString b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is CrestronString && this == (CrestronString)obj;
        }

        public override int GetHashCode()
        {
            return _text.GetHashCode();
        }
    }
}
