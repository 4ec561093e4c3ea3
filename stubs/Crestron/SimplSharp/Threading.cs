// Stand-in for the processor runtime's threading helpers: CTimer, CrestronQueue, CrestronInvoke,
// CCriticalSection, CEvent and CMutex, each a thin wrapper over System.Threading.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Crestron.SimplSharp
{
    /// <summary>A timer that calls back after dueTime ms and then every repeatPeriod ms (times in ms).</summary>
    public class CTimer : IDisposable
    {
        private readonly Timer _timer;

        public CTimer(Action<object> callback, object userSpecific, long dueTime, long repeatPeriod)
        {
            _timer = new Timer(o => callback(o), userSpecific, dueTime, repeatPeriod > 0 ? repeatPeriod : Timeout.Infinite);
        }

        public void Stop()
        {
            _timer.Change(Timeout.Infinite, Timeout.Infinite);
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }

    /// <summary>A bounded FIFO queue; Dequeue waits while the queue is empty.</summary>
    public class CrestronQueue<T> : IDisposable
    {
        private readonly Queue<T> _items = new Queue<T>();
        private readonly int _size;

        public CrestronQueue(int size)
        {
            _size = size;
        }

        public int Count
        {
            get { lock (_items) return _items.Count; }
        }

        public bool IsFull
        {
            get { lock (_items) return _items.Count >= _size; }
        }

        public void Enqueue(T item)
        {
            lock (_items)
            {
                _items.Enqueue(item);
                Monitor.PulseAll(_items);
            }
        }

        public T Dequeue()
        {
            lock (_items)
            {
                while (_items.Count == 0)
                    Monitor.Wait(_items);
                return _items.Dequeue();
            }
        }

        public void Dispose()
        {
            lock (_items) _items.Clear();
        }
    }

    public static class CrestronInvoke
    {
        /// <summary>Runs the callback on its own background thread, so it never keeps a process alive.</summary>
        public static void BeginInvoke(Action<object> callback)
        {
            new Thread(() => callback(null)) { IsBackground = true }.Start();
        }
    }

    /// <summary>A re-entrant lock: Enter and Leave on the same thread.</summary>
    public class CCriticalSection
    {
        private readonly object _lock = new object();

        public void Enter()
        {
            Monitor.Enter(_lock);
        }

        public void Leave()
        {
            Monitor.Exit(_lock);
        }
    }

    public class CEvent
    {
        private readonly EventWaitHandle _event = new EventWaitHandle(false, EventResetMode.ManualReset);

        public void Close() { _event.Dispose(); }

        public bool Reset() { return _event.Reset(); }

        public bool Set() { return _event.Set(); }

        public bool Wait(int timeOutInMs) { return _event.WaitOne(timeOutInMs); }
    }

    public class CMutex
    {
        private readonly Mutex _mutex = new Mutex();

        public void Close() { _mutex.Dispose(); }

        public void ReleaseMutex() { _mutex.ReleaseMutex(); }

        public bool WaitForMutex() { return _mutex.WaitOne(); }
    }
}
