// Stand-in for the processor runtime's S+ module base (Crestron.Logos.SplusObjects.SplusObject)
// and its small companions. The host side (a program or test) creates a module, calls
// LogosSplusInitialize(), sets its parameters, calls LogosSimplSharpInitialize() and
// FunctionMain(null), then drives its inputs and watches OutputChanged.
using System;
using System.Collections.Generic;
using System.Reflection;
using Crestron.SimplSharp;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding
    {
        eEncodingASCII,
        eEncodingUTF8,
        eEncodingANSI,
    }

    public class SplusExecutionContext
    {
        public int SourceCodeLine;
    }

    /// <summary>Reported by every module when one of its outputs takes a value.</summary>
    public class OutputChangeEventArgs : EventArgs
    {
        public OutputChangeEventArgs(object signal, string name, object value)
        {
            Signal = signal;
            Name = name;
            Value = value;
        }

        /// <summary>The DigitalOutput, AnalogOutput or StringOutput.</summary>
        public object Signal { get; }

        /// <summary>The module's field name for the output, with [n] for a member of an array.</summary>
        public string Name { get; }

        /// <summary>A ushort for digital and analog outputs, a string for string outputs.</summary>
        public object Value { get; }
    }

    public abstract class SplusObject
    {
        private readonly string _instanceName;
        private readonly Dictionary<string, object> _signalsByName = new Dictionary<string, object>();
        private readonly Dictionary<object, string> _signalNames = new Dictionary<object, string>(ReferenceEqualityComparer.Instance);

        protected Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        protected Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected Dictionary<uint, StringInput> m_StringInputList = new Dictionary<uint, StringInput>();
        protected Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected Dictionary<uint, object> m_ParameterList = new Dictionary<uint, object>();
        protected SplusStructureBase NVRAM;

        protected SplusObject(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType)
        {
            _instanceName = InstanceName;
        }

        /// <summary>Raised (on the thread that set it) whenever one of the module's outputs takes a value:
        /// a digital output when it changes, an analog or string output on every assignment.</summary>
        public event EventHandler<OutputChangeEventArgs> OutputChanged;

        public virtual void LogosSplusInitialize() { }

        public virtual void LogosSimplSharpInitialize() { }

        public virtual void LogosSplusFinalizeInitialize() { }

        public virtual object FunctionMain(object __obj__) { return __obj__; }

        /// <summary>Finds the signals by their field names once the module has built them (LogosSplusInitialize).</summary>
        private void NameSignals()
        {
            if (_signalsByName.Count > 0)
                return;
            for (Type type = GetType(); type != typeof(SplusObject); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(this);
                    IInOutArray array = value as IInOutArray;
                    if (array != null)
                    {
                        for (int i = 1; i <= array.Length; i++)
                            NameSignal(field.Name + "[" + i + "]", array.Item(i));
                    }
                    else if (value is DigitalInput || value is DigitalOutput || value is AnalogSignal || value is StringInput
                             || value is StringOutput || value is UShortParameter || value is StringParameter)
                    {
                        NameSignal(field.Name, value);
                    }
                }
            }
        }

        private void NameSignal(string name, object signal)
        {
            if (signal == null)
                return;
            _signalsByName[name] = signal;
            _signalNames[signal] = name;
        }

        /// <summary>The module's signal of that field name ("TURNON", "KEYPAD[3]"), found after LogosSplusInitialize().</summary>
        public T GetSignal<T>(string name) where T : class
        {
            NameSignals();
            object signal;
            if (!_signalsByName.TryGetValue(name, out signal) || !(signal is T))
                throw new ArgumentException(string.Format("{0} has no {1} named '{2}'", GetType().Name, typeof(T).Name, name));
            return (T)signal;
        }

        /// <summary>The field name of one of the module's signals, or null.</summary>
        public string GetSignalName(object signal)
        {
            NameSignals();
            string name;
            return _signalNames.TryGetValue(signal, out name) ? name : null;
        }

        internal void OnOutputChanged(object signal, object value)
        {
            EventHandler<OutputChangeEventArgs> handler = OutputChanged;
            if (handler != null)
                handler(this, new OutputChangeEventArgs(signal, GetSignalName(signal), value));
        }

        /// <summary>The name the program gave the module instance, e.g. "S-5.1.3".</summary>
        public CrestronString GetSymbolInstanceName()
        {
            return _instanceName;
        }

        protected SplusExecutionContext SplusThreadStartCode(object eventInfo)
        {
            return new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusSimplSharpDelegateThreadStartCode()
        {
            return new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusFunctionMainStartCode()
        {
            return new SplusExecutionContext();
        }

        protected void ObjectCatchHandler(Exception e)
        {
            ErrorLog.Error("{0} ({1}): {2}", GetType().Name, _instanceName, e);
        }

        protected void ObjectFinallyHandler() { }

        protected void ObjectFinallyHandler(object eventInfo) { }

        /// <summary>The code of the character at the 1-based position, 0 past the end.</summary>
        protected int Byte(CrestronString text, int position)
        {
            string s = text.ToString();
            return position >= 1 && position <= s.Length ? s[position - 1] : 0;
        }

        /// <summary>Moves the signal from its value toward info.rampTargetValue (kept within the bounds) over
        /// info.rampTransitionTime hundredths of a second. The host side may ramp an AnalogInput this way.</summary>
        public void CreateRamp(AnalogSignal signal, ref RAMP_INFO info)
        {
            signal.StartRamp(info);
        }

        protected void StopRamp(AnalogSignal signal)
        {
            signal.StopRamp();
        }

        protected int IsRamping(AnalogSignal signal)
        {
            return signal.IsRamping ? 1 : 0;
        }

        protected void GetRampInfo(AnalogSignal signal, ref RAMP_INFO info)
        {
            signal.CopyRampInfo(info);
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int index, bool isStructure, bool isNonVolatile) { }
    }

    /// <summary>The module's retained variables (NVRAM); here they live in memory only.</summary>
    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject owner) { }

        public void PopulateCustomAttributeList(bool isNonVolatile) { }
    }

    public class SocketInfo
    {
        public readonly bool ResolveHostName;

        public SocketInfo(int resolveHostName, SplusObject owner)
        {
            ResolveHostName = resolveHostName != 0;
        }
    }
}
