// Stand-in for the processor runtime's S+ signals (Crestron.Logos.SplusObjects): inputs, outputs,
// parameters, 1-based signal arrays, and the change events that run a module's handlers. The host
// side drives an input by setting its Value; a module sets its outputs, which report through
// SplusObject.OutputChanged.
using System;
using System.Collections.Generic;

namespace Crestron.Logos.SplusObjects
{
    /// <summary>Passed to an input handler; Functions.GetLastModifiedArrayIndex reads which array member changed.</summary>
    public class SignalEventArgs : EventArgs
    {
        internal SignalEventArgs(object signal, int arrayIndex)
        {
            Signal = signal;
            ArrayIndex = arrayIndex;
        }

        internal object Signal { get; }

        internal int ArrayIndex { get; }
    }

    public class InputChangeHandlerWrapper
    {
        private readonly Func<object, object> _handler;

        public InputChangeHandlerWrapper(Func<object, object> handler, bool flag)
        {
            _handler = handler;
        }

        internal void Invoke(SignalEventArgs args)
        {
            _handler(args);
        }
    }

    internal static class SignalArray
    {
        // the 1-based place of a signal in its array: its index counted from the array's first index
        internal static int Position(uint index, uint arrayBase)
        {
            return (int)(index - arrayBase) + 1;
        }

        internal static void Fire(List<InputChangeHandlerWrapper> handlers, object signal, int arrayIndex)
        {
            foreach (InputChangeHandlerWrapper handler in handlers.ToArray())
                handler.Invoke(new SignalEventArgs(signal, arrayIndex));
        }
    }

    public class DigitalInput
    {
        private readonly int _arrayIndex;
        private ushort _value;

        public DigitalInput(uint index, SplusObject owner) { }

        public DigitalInput(uint index, uint arrayBase, SplusObject owner)
        {
            _arrayIndex = SignalArray.Position(index, arrayBase);
        }

        public readonly List<InputChangeHandlerWrapper> OnDigitalPush = new List<InputChangeHandlerWrapper>();

        public readonly List<InputChangeHandlerWrapper> OnDigitalRelease = new List<InputChangeHandlerWrapper>();

        /// <summary>0 or 1. Set by the host side: going high runs the push handlers, going low the release handlers.</summary>
        public ushort Value
        {
            get { return _value; }
            set
            {
                ushort level = (ushort)(value != 0 ? 1 : 0);
                if (level == _value)
                    return;
                _value = level;
                SignalArray.Fire(level == 1 ? OnDigitalPush : OnDigitalRelease, this, _arrayIndex);
            }
        }
    }

    public class DigitalOutput
    {
        private readonly SplusObject _owner;
        private ushort _value;

        public DigitalOutput(uint index, SplusObject owner)
        {
            _owner = owner;
        }

        /// <summary>0 or 1; a change is reported through the owner's OutputChanged.</summary>
        public ushort Value
        {
            get { return _value; }
            set
            {
                ushort level = (ushort)(value != 0 ? 1 : 0);
                if (level == _value)
                    return;
                _value = level;
                _owner.OnOutputChanged(this, level);
            }
        }
    }

    public class AnalogInput : AnalogSignal
    {
        private readonly int _arrayIndex;

        public AnalogInput(uint index, SplusObject owner) { }

        public AnalogInput(uint index, uint arrayBase, SplusObject owner)
        {
            _arrayIndex = SignalArray.Position(index, arrayBase);
        }

        public readonly List<InputChangeHandlerWrapper> OnAnalogChange = new List<InputChangeHandlerWrapper>();

        public ushort UshortValue
        {
            get { return Value; }
        }

        public short ShortValue
        {
            get { return (short)Value; }
        }

        internal override void Changed(ushort value)
        {
            SignalArray.Fire(OnAnalogChange, this, _arrayIndex);
        }
    }

    public class AnalogOutput : AnalogSignal
    {
        private readonly SplusObject _owner;

        public AnalogOutput(uint index, SplusObject owner)
        {
            _owner = owner;
        }

        internal override void Changed(ushort value)
        {
            _owner.OnOutputChanged(this, value);
        }
    }

    public class StringInput : CrestronString
    {
        private readonly int _arrayIndex;

        public StringInput(uint index, int maxLength, SplusObject owner) : base(CrestronStringEncoding.eEncodingASCII, maxLength, owner) { }

        public StringInput(uint index, uint arrayBase, int maxLength, SplusObject owner) : base(CrestronStringEncoding.eEncodingASCII, maxLength, owner)
        {
            _arrayIndex = SignalArray.Position(index, arrayBase);
        }

        public readonly List<InputChangeHandlerWrapper> OnSerialChange = new List<InputChangeHandlerWrapper>();

        /// <summary>Set by the host side (cut to the input's length) and runs the change handlers.</summary>
        public string Value
        {
            get { return ToString(); }
            set
            {
                UpdateValue(value);
                SignalArray.Fire(OnSerialChange, this, _arrayIndex);
            }
        }
    }

    public class StringOutput
    {
        private readonly SplusObject _owner;
        private string _value = string.Empty;

        public StringOutput(uint index, SplusObject owner)
        {
            _owner = owner;
        }

        public string Value
        {
            get { return _value; }
        }

        public void UpdateValue(CrestronString value)
        {
            _value = value.ToString();
            _owner.OnOutputChanged(this, _value);
        }
    }

    /// <summary>A value the program gives the module; the host side sets it before FunctionMain.</summary>
    public class UShortParameter
    {
        public UShortParameter(uint index, SplusObject owner) { }

        public UShortParameter(uint index, uint arrayBase, SplusObject owner) { }

        public ushort Value { get; set; }
    }

    /// <summary>A text the program gives the module; the host side sets it before FunctionMain.</summary>
    public class StringParameter : CrestronString
    {
        public StringParameter(uint index, SplusObject owner) : base(CrestronStringEncoding.eEncodingASCII, 0, owner) { }

        public StringParameter(uint index, uint arrayBase, SplusObject owner) : base(CrestronStringEncoding.eEncodingASCII, 0, owner) { }

        public string Value
        {
            get { return ToString(); }
            set { UpdateValue(value); }
        }
    }

    internal interface IInOutArray
    {
        int Length { get; }

        object Item(int index);
    }

    /// <summary>A module's array of signals, indexed from 1.</summary>
    public class InOutArray<T> : IInOutArray
    {
        private readonly T[] _items;

        public InOutArray(uint size, SplusObject owner)
        {
            _items = new T[size + 1];
        }

        public T this[int index]
        {
            get { return _items[index]; }
            set { _items[index] = value; }
        }

        public T this[uint index]
        {
            get { return _items[index]; }
            set { _items[index] = value; }
        }

        int IInOutArray.Length
        {
            get { return _items.Length - 1; }
        }

        object IInOutArray.Item(int index)
        {
            return _items[index];
        }
    }
}
