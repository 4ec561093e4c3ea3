// Stand-in for the processor runtime's analog signal value and ramps (Crestron.Logos.SplusObjects
// RAMP_INFO, used through SplusObject.CreateRamp/StopRamp/IsRamping/GetRampInfo): a ramp moves the
// value in steps on a timer until it reaches its target.
using System;
using System.Diagnostics;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    public class RAMP_INFO
    {
        public uint rampIdentifier;
        /// <summary>In hundredths of a second.</summary>
        public uint rampTransitionTime;
        public ushort rampTargetValue;
        public ushort rampLowerBound;
        public ushort rampUpperBound;
        public ushort rampIsAbsolute;

        public void PopulateDefaults()
        {
            rampIdentifier = 0;
            rampTransitionTime = 0;
            rampTargetValue = 0;
            rampLowerBound = 0;
            rampUpperBound = ushort.MaxValue;
            rampIsAbsolute = 0;
        }

        internal void CopyTo(RAMP_INFO other)
        {
            other.rampIdentifier = rampIdentifier;
            other.rampTransitionTime = rampTransitionTime;
            other.rampTargetValue = rampTargetValue;
            other.rampLowerBound = rampLowerBound;
            other.rampUpperBound = rampUpperBound;
            other.rampIsAbsolute = rampIsAbsolute;
        }
    }

    /// <summary>The value of an analog input or output, which a ramp can move.</summary>
    public abstract class AnalogSignal
    {
        private const int StepMs = 100;
        private static int s_lastRampId;

        private readonly object _lock = new object();
        private ushort _value;
        private Timer _ramp;
        private RAMP_INFO _rampInfo;
        private ushort _rampStart;
        private ushort _rampTarget;
        private long _rampMs;
        private Stopwatch _rampClock;

        /// <summary>Set by a module for an output, by the host side for an input; setting it ends a ramp.</summary>
        public ushort Value
        {
            get { return _value; }
            set
            {
                StopRamp();
                _value = value;
                Changed(value);
            }
        }

        internal abstract void Changed(ushort value);

        internal bool IsRamping
        {
            get { lock (_lock) return _ramp != null; }
        }

        internal void StartRamp(RAMP_INFO info)
        {
            ushort target = Math.Min(Math.Max(info.rampTargetValue, info.rampLowerBound), info.rampUpperBound);
            lock (_lock)
            {
                StopRampLocked();
                _rampInfo = new RAMP_INFO();
                info.CopyTo(_rampInfo);
                _rampInfo.rampIdentifier = (uint)Interlocked.Increment(ref s_lastRampId);
                _rampStart = _value;
                _rampTarget = target;
                _rampMs = info.rampTransitionTime * 10L;
                _rampClock = Stopwatch.StartNew();
                if (_rampMs > 0)
                {
                    int period = (int)Math.Min(StepMs, _rampMs);
                    _ramp = new Timer(Step, null, period, period);
                    return;
                }
            }
            _value = target;
            Changed(target);
        }

        private void Step(object state)
        {
            ushort value;
            lock (_lock)
            {
                if (_ramp == null)
                    return;
                long elapsed = _rampClock.ElapsedMilliseconds;
                if (elapsed >= _rampMs)
                {
                    value = _rampTarget;
                    StopRampLocked();
                }
                else
                {
                    value = (ushort)(_rampStart + (_rampTarget - _rampStart) * elapsed / _rampMs);
                }
                _value = value;
            }
            Changed(value);
        }

        internal void StopRamp()
        {
            lock (_lock) StopRampLocked();
        }

        private void StopRampLocked()
        {
            if (_ramp != null)
            {
                _ramp.Dispose();
                _ramp = null;
            }
        }

        internal void CopyRampInfo(RAMP_INFO info)
        {
            lock (_lock)
            {
                if (_rampInfo != null)
                    _rampInfo.CopyTo(info);
            }
        }
    }
}
