/*
 * Provides the shared test harness. Host starts one program with the HOST module on a free
 * loopback port and records every program output line and console line. Client speaks the host's
 * length-prefixed packet protocol over TCP. Tests drive module inputs through Host and then block
 * in WaitFor or TryWaitFor until a recorded line holds the expected text; Client.Receive likewise
 * reads packets until one of the wanted type and shape arrives. All tests share the recorded lines
 * in one list under one lock, and a wait that finds its text removes every line holding it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SimplHome.Example;
using Xunit;
using Zenvatix.Ccd.SimplProtocol.Messages;
using Zenvatix.ProtobufLight;

namespace SimplHome.Tests
{
    /// <summary>The end-to-end tests share one SIMPL program with the HOST module started (one host a process).</summary>
    [CollectionDefinition("host")]
    public class HostCollection : ICollectionFixture<Host> { }

    /// <summary>
    /// All state lives in statics and is built by the static constructor. The collection fixture
    /// makes the test classes of the "host" collection run one after another rather than in
    /// parallel.
    /// </summary>
    public class Host
    {
        public static readonly SimplProgram Program = new SimplProgram();
        public static readonly int Port;
        /// <summary>
        /// Recorded lines in arrival order; the list also serves as the monitor that waiters block
        /// on.
        /// </summary>
        private static readonly List<string> Lines = new List<string>();

        static Host()
        {
            // Binding to port 0 lets the system pick a free port. The listener is stopped again so
            // the host module can bind that same port, which is read back from the listener's
            // local endpoint.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The console is wrapped before the host starts, so its log and diagnostic lines are
            // recorded from the very first one.
            Console.SetOut(new Capture(Console.Out));
            Program.Output += Add;
            Program.Load(new[] { "SIMPL_HOME_HOST_V4_06 S-1 SERVERPORT=" + Port });
            // Raising READYTRIGGER starts the server; HostTests checks that a second rise is
            // refused.
            Drive("S-1 READYTRIGGER 1");
        }

        /// <summary>Loads more modules into the program, as more lines of its program file.</summary>
        public static void Load(params string[] lines) => Program.Load(lines);

        /// <summary>
        /// Feeds one input line, such as "S-10 CCTFB 9000", to the program, and any non-null result
        /// from Drive fails the test.
        /// </summary>
        public static void Drive(string line) => Assert.Null(Program.Drive(line));

        private static void Add(string line)
        {
            lock (Lines)
            {
                Lines.Add(line);
                // Wakes every TryWaitFor blocked on the list so that each one rechecks for its
                // text.
                Monitor.PulseAll(Lines);
            }
        }

        /// <summary>Waits for an output line, or a console/log line, that contains the text.</summary>
        public static void WaitFor(string text, int ms = 3000)
        {
            Assert.True(TryWaitFor(text, ms), "no output line with: " + text);
        }

        public static bool TryWaitFor(string text, int ms = 3000)
        {
            // If a recorded line already holds the text, this returns at once. Otherwise
            // Monitor.Wait releases the lock until a new line is added or the time left runs out,
            // and then the check repeats. With ms set to 0, only lines already recorded are looked
            // at.
            DateTime end = DateTime.UtcNow.AddMilliseconds(ms);
            lock (Lines)
            {
                while (!Lines.Any(l => l.Contains(text)))
                {
                    int left = (int)(end - DateTime.UtcNow).TotalMilliseconds;
                    if (left <= 0)
                        return false;
                    Monitor.Wait(Lines, left);
                }
                // Every matching line is removed, so a later wait for the same text needs a new
                // line.
                Lines.RemoveAll(l => l.Contains(text));
                return true;
            }
        }

        public static void Clear()
        {
            lock (Lines)
                Lines.Clear();
        }

        private class Capture : TextWriter
        {
            private readonly TextWriter _out;
            public Capture(TextWriter output) { _out = output; }
            public override Encoding Encoding => _out.Encoding;
            /// <summary>
            /// Only lines written through WriteLine(string) are recorded, with null recorded as an
            /// empty line. Single characters pass through to the real console only.
            /// </summary>
            public override void WriteLine(string value) { _out.WriteLine(value); Add(value ?? ""); }
            public override void Write(char value) => _out.Write(value);
        }
    }

    /// <summary>A home client on loopback: sends MessageWrapper packets and reads the host's.</summary>
    public class Client : IDisposable
    {
        private readonly TcpClient _tcp = new TcpClient();
        private readonly NetworkStream _stream;

        /// <summary>
        /// Connecting opens a new client session on the host. Receive replaces the 3 second read
        /// timeout before every read.
        /// </summary>
        public Client()
        {
            _tcp.Connect(IPAddress.Loopback, Host.Port);
            _stream = _tcp.GetStream();
            _stream.ReadTimeout = 3000;
        }

        public void Send(MessageId type, MessageBase message) => SendBytes(new MessageWrapper { InnerType = type, InnerMessage = message }.BuildPacket());

        public void SendBytes(byte[] bytes) => _stream.Write(bytes, 0, bytes.Length);

        public EndpointCollectionMessage Query(uint instanceId = 0, bool entity = false, uint major = 4, bool mdu = false)
        {
            Send(MessageId.EndpointQueryMessage, new EndpointQueryMessage { InstanceId = instanceId, EntityFlag = entity, VerMajor = major, VerMinor = 6, MduFlag = mdu });
            return Receive<EndpointCollectionMessage>();
        }

        /// <summary>The next message of type T that fits; others are passed over.</summary>
        public T Receive<T>(Func<T, bool> fits = null, int ms = 3000) where T : MessageBase
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(ms);
            while (true)
            {
                // Each read gets the time left as its timeout, never less than 1 ms, and the read
                // throws if no packet comes in time. Messages of other types, or ones that fail
                // fits, are discarded.
                _stream.ReadTimeout = Math.Max(1, (int)(end - DateTime.UtcNow).TotalMilliseconds);
                MessageBase inner = ReadPacket().InnerMessage;
                if (inner is T found && (fits == null || fits(found)))
                    return found;
            }
        }

        private MessageWrapper ReadPacket()
        {
            int length = 0;
            // The length prefix is a base-128 varint: seven bits per byte, lowest group first,
            // ended by a byte below 0x80. For a 200-byte body the bytes 0xC8 0x01 give 0x48 | (1
            // << 7) = 200.
            for (int shift = 0; ; shift += 7)
            {
                int b = _stream.ReadByte();
                if (b < 0)
                    throw new IOException("closed");
                length |= (b & 0x7f) << shift;
                if (b < 0x80)
                    break;
            }
            var body = new byte[length];
            // Read may return fewer bytes than asked for, so this loops until the whole body is
            // in.
            for (int read = 0; read < length;)
                read += _stream.Read(body, read, length - read);
            var wrapper = new MessageWrapper();
            wrapper.MergeFrom(new ProtobufInput(body, 0, length), length);
            return wrapper;
        }

        public void Dispose() => _tcp.Dispose();
    }
}
