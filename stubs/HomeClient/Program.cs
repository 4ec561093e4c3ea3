// Stand-in for the home client: connects to the host, sends typed commands as MessageWrapper
// packets (the project's own 046 messages) and prints every message the host sends back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Zenvatix.Ccd.SimplProtocol.Messages;
using Zenvatix.ProtobufLight;

namespace HomeClient
{
    internal static class Program
    {
        private const string Help =
@"commands (uid, idx, cmd and values are numbers; flags are 0/1; text runs to the end of the line)
  query [inst] [major] [minor] [entity 0/1] [mdu 0/1]   endpoint query, default 0 4 6 0 0
  info <uid>                                           endpoint info query
  bin <uid> <idx> <0/1>      int <uid> <idx> <value>      str <uid> <idx> <text>
  ibin <uid> <cmd> <idx> <0/1>   iint <uid> <cmd> <idx> <value>   istr <uid> <cmd> <idx> <text>
  nbin <uid> <name> <0/1>    nint <uid> <name> <value>    nstr <uid> <name> <text>
  ncmd <uid> <name> [param ...]
  cbin <uid> <layoutId> <component> <cmd> <0/1>    cint ... <value>    cstr ... <text>
  action <uid> <idx>         area <uid> <area> <cmd> [password]    zone <uid> <area> <zone> <cmd>
  rcb <uid> <idx> <value> [time] [absolute 0/1] [rampEnd 0/1]
  hb [uid]    help    quit";

        private static int Main(string[] args)
        {
            int port;
            if (args.Length != 2 || !int.TryParse(args[1], out port))
            {
                Console.WriteLine("usage: HomeClient <host> <port>");
                return 2;
            }
            TcpClient client;
            try
            {
                client = new TcpClient(args[0], port);
            }
            catch (Exception e)
            {
                Console.WriteLine("? cannot connect: " + e.Message);
                return 1;
            }
            NetworkStream stream = client.GetStream();
            new Thread(() => Receive(stream)) { IsBackground = true }.Start();
            Console.WriteLine("connected to {0}:{1}, type help", args[0], port);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] t = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (t.Length == 0)
                    continue;
                if (t[0] == "quit")
                    break;
                if (t[0] == "help")
                {
                    Console.WriteLine(Help);
                    continue;
                }
                try
                {
                    MessageWrapper wrapper = Parse(t);
                    byte[] packet = wrapper.BuildPacket();
                    stream.Write(packet, 0, packet.Length);
                    Console.WriteLine(">> {0} ({1} bytes)", wrapper.InnerType, packet.Length);
                }
                catch (Exception e)
                {
                    Console.WriteLine("? " + e.Message);
                }
            }
            client.Close();
            return 0;
        }

        private static MessageWrapper Parse(string[] t)
        {
            Func<int, string> a = i =>
            {
                if (i >= t.Length)
                    throw new ArgumentException("missing argument " + i + " of " + t[0] + ", see help");
                return t[i];
            };
            Func<int, uint> u = i => uint.Parse(a(i));
            Func<int, bool> b = i =>
            {
                uint v = u(i);
                if (v > 1)
                    throw new ArgumentException("flag must be 0 or 1, not " + v);
                return v == 1;
            };
            Func<int, string> text = i =>
            {
                a(i);
                return string.Join(" ", t, i, t.Length - i);
            };
            Func<int, uint, uint> opt = (i, d) => i < t.Length ? u(i) : d;

            switch (t[0])
            {
                case "query":
                    return Wrap(MessageId.EndpointQueryMessage, new EndpointQueryMessage { InstanceId = opt(1, 0), VerMajor = opt(2, 4),
                        VerMinor = opt(3, 6), EntityFlag = t.Length > 4 && b(4), MduFlag = t.Length > 5 && b(5) });
                case "info":
                    return Wrap(MessageId.EndpointInfoQueryMessage, new EndpointInfoQueryMessage { UniqueId = u(1) });
                case "bin":
                    return Wrap(MessageId.BinaryStateMessage, new BinaryStateMessage { UniqueId = u(1), BinaryIndex = u(2), State = b(3) });
                case "int":
                    return Wrap(MessageId.IntegerValueMessage, new IntegerValueMessage { UniqueId = u(1), IntegerIndex = u(2), Value = u(3) });
                case "str":
                    return Wrap(MessageId.StringValueMessage, new StringValueMessage { UniqueId = u(1), StringIndex = u(2), StringValue = text(3) });
                case "ibin":
                    return Wrap(MessageId.IndexedBinaryStateMessage, new IndexedBinaryStateMessage { UniqueId = u(1), CommandIndex = u(2), BinaryIndex = u(3), State = b(4) });
                case "iint":
                    return Wrap(MessageId.IndexedIntegerValueMessage, new IndexedIntegerValueMessage { UniqueId = u(1), CommandIndex = u(2), IntegerIndex = u(3), Value = u(4) });
                case "istr":
                    return Wrap(MessageId.IndexedStringValueMessage, new IndexedStringValueMessage { UniqueId = u(1), CommandIndex = u(2), StringIndex = u(3), StringValue = text(4) });
                case "nbin":
                    return Wrap(MessageId.NamedBinaryStateMessage, new NamedBinaryStateMessage { UniqueId = u(1), BinaryName = a(2), State = b(3) });
                case "nint":
                    return Wrap(MessageId.NamedIntegerValueMessage, new NamedIntegerValueMessage { UniqueId = u(1), IntegerName = a(2), Value = u(3) });
                case "nstr":
                    return Wrap(MessageId.NamedStringValueMessage, new NamedStringValueMessage { UniqueId = u(1), StringName = a(2), StringValue = text(3) });
                case "ncmd":
                    var command = new NamedCommandMessage { UniqueId = u(1), CommandName = a(2) };
                    for (int i = 3; i < t.Length; i++)
                        command.Params.Add(t[i]);
                    return Wrap(MessageId.NamedCommandMessage, command);
                case "cbin":
                    return Wrap(MessageId.ComponentBinaryMessage, new ComponentBinaryMessage { UniqueId = u(1), LayoutId = a(2), ComponentIndex = u(3), CommandIndex = u(4), State = b(5) });
                case "cint":
                    return Wrap(MessageId.ComponentIntegerMessage, new ComponentIntegerMessage { UniqueId = u(1), LayoutId = a(2), ComponentIndex = u(3), CommandIndex = u(4), Value = u(5) });
                case "cstr":
                    return Wrap(MessageId.ComponentStringMessage, new ComponentStringMessage { UniqueId = u(1), LayoutId = a(2), ComponentId = u(3), CommandId = u(4), Value = text(5) });
                case "action":
                    return Wrap(MessageId.ActionTriggerMessage, new ActionTriggerMessage { UniqueId = u(1), ActionIndex = u(2) });
                case "area":
                    return Wrap(MessageId.AreaValueMessage, new AreaValueMessage { UniqueId = u(1), AreaIndex = u(2), Command = u(3), Password = t.Length > 4 ? text(4) : string.Empty });
                case "zone":
                    return Wrap(MessageId.ZoneValueMessage, new ZoneValueMessage { UniqueId = u(1), AreaIndex = u(2), ZoneIndex = u(3), Command = u(4) });
                case "rcb":
                    return Wrap(MessageId.RcbValueMessage, new RcbValueMessage { UniqueId = u(1), IntegerIndex = u(2), Value = u(3), Time = opt(4, 0),
                        IsAbsolute = t.Length > 5 && b(5), IsRampEnd = t.Length > 6 && b(6) });
                case "hb":
                    return Wrap(MessageId.HeartbeatMessage, new HeartbeatMessage { UniqueId = opt(1, 0) });
                default:
                    throw new ArgumentException("unknown command '" + t[0] + "', type help");
            }
        }

        private static MessageWrapper Wrap(MessageId type, MessageBase message)
        {
            return new MessageWrapper { InnerType = type, InnerMessage = message };
        }

        private static void Receive(NetworkStream stream)
        {
            var pending = new List<byte>();
            var buffer = new byte[4096];
            try
            {
                int count;
                while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    pending.AddRange(new ArraySegment<byte>(buffer, 0, count));
                    while (TakePacket(pending))
                    {
                    }
                }
                Console.WriteLine("# connection closed by the host");
            }
            catch (Exception e)
            {
                Console.WriteLine("# connection lost: " + e.Message);
            }
            Environment.Exit(0);
        }

        // A packet is a varint length prefix and a MessageWrapper of that many bytes. Returns false
        // while the prefix or the content is still incomplete.
        private static bool TakePacket(List<byte> pending)
        {
            int prefix = pending.FindIndex(x => (x & 0x80) == 0) + 1;
            if (prefix == 0)
                return false;
            byte[] data = pending.ToArray();
            int length = new ProtobufInput(data, 0, prefix).ReadLength();
            if (data.Length < prefix + length)
                return false;
            pending.RemoveRange(0, prefix + length);
            try
            {
                var wrapper = new MessageWrapper();
                wrapper.MergeFrom(new ProtobufInput(data, prefix, length), length);
                var sb = new StringBuilder("<< " + wrapper.InnerType + Environment.NewLine);
                if (wrapper.InnerMessage == null)
                    sb.AppendLine("  (no message)");
                Show(sb, "  ", wrapper.InnerMessage, "  ");
                Console.Write(sb.ToString());
            }
            catch (Exception e)
            {
                Console.WriteLine("? malformed packet: " + e.Message);
            }
            return true;
        }

        // Prints a value; a message with its public fields and properties, a list item by item.
        private static void Show(StringBuilder sb, string label, object value, string indent)
        {
            if (value == null)
                return;
            if (value is MessageBase)
            {
                sb.AppendLine(label + value.GetType().Name);
                foreach (MemberInfo m in value.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
                {
                    var f = m as FieldInfo;
                    var p = m as PropertyInfo;
                    if (f != null)
                        Show(sb, indent + "  " + m.Name + ": ", f.GetValue(value), indent + "  ");
                    else if (p != null && p.GetIndexParameters().Length == 0 && m.Name != "MessageFieldKey")
                        Show(sb, indent + "  " + m.Name + ": ", p.GetValue(value), indent + "  ");
                }
            }
            else if (value is IList && !(value is string))
            {
                var list = (IList)value;
                sb.AppendLine(label + "[" + list.Count + "]");
                for (int i = 0; i < list.Count; i++)
                    Show(sb, indent + "  [" + i + "] ", list[i], indent + "  ");
            }
            else
                sb.AppendLine(label + (value is string ? "\"" + value + "\"" : value));
        }
    }
}
