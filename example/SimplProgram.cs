// The SIMPL program's part: creates the user modules that a program file names, as the processor's
// runtime does, drives their inputs from typed commands and reports every output change.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Crestron.Logos.SplusObjects;

namespace SimplHome.Example
{
    /// <summary>
    /// Keeps every loaded module by instance name; Load must run first, since Drive can only reach
    /// modules that Load has stored.
    /// </summary>
    public class SimplProgram
    {
        /// <summary>
        /// Collects every SplusObject subclass from the assembly that holds the host module class,
        /// so Load can find any module of that assembly by its class name.
        /// </summary>
        private static readonly Type[] ModuleTypes = typeof(UserModule_SIMPL_HOME_HOST_V4_06.UserModuleClass_SIMPL_HOME_HOST_V4_06)
            .Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(SplusObject))).ToArray();

        /// <summary>
        /// Instance names match without regard to case, so a later line with the same name replaces
        /// the stored module, though the replaced one keeps reporting its outputs.
        /// </summary>
        public readonly Dictionary<string, SplusObject> Modules = new Dictionary<string, SplusObject>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Each output change, as "&lt;instance name&gt; &lt;SIGNAL&gt;[&lt;index&gt;] = &lt;value&gt;".</summary>
        public event Action<string> Output;

        /// <summary>One module a line: "&lt;module&gt; &lt;instance name&gt; [PARAMETER=value ...]"; a value with spaces is quoted.</summary>
        public void Load(IEnumerable<string> lines)
        {
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                // At most three parts: module, instance name and all the parameter text, so a
                // quoted value keeps its spaces. For example, `X kp A=1 B="a b"` gives `X`, `kp`
                // and `A=1 B="a b"`.
                string[] words = line.Split(new[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                Type type = ModuleTypes.FirstOrDefault(t => t.Name == "UserModuleClass_" + words[0] || t.Name == "CrestronModuleClass_" + words[0]);
                // An unknown module or a missing instance name throws and stops the load, which
                // leaves the modules stored so far in place.
                if (type == null || words.Length < 2)
                    throw new ArgumentException("unknown module line: " + line);
                string instance = words[1];
                var module = (SplusObject)Activator.CreateInstance(type, instance, instance, CrestronStringEncoding.eEncodingASCII);
                // Subscribed before any initialization, so outputs set during setup or
                // FunctionMain are reported too; SignalName turns the field name back into the
                // signal name.
                module.OutputChanged += (sender, e) => Output?.Invoke(string.Format("{0} {1} = {2}", instance, SignalName(e.Name), e.Value));
                // Runs before the parameters are set, because GetSignal names the signals from the
                // module's fields the first time it is called.
                module.LogosSplusInitialize();
                // Each match is NAME=value, where the value is a quoted text or a run without
                // spaces. For example, `PORT=23 NAME="Den"` gives (PORT, 23) and (NAME, "Den").
                foreach (Match m in Regex.Matches(words.Length > 2 ? words[2] : "", "([^\\s=]+)=(\"[^\"]*\"|\\S*)"))
                {
                    string value = m.Groups[2].Value.Trim('"');
                    UShortParameter number = Find<UShortParameter>(module, m.Groups[1].Value);
                    // The cast keeps the low 16 bits, so 70000 becomes 4464 and -1 becomes 65535;
                    // a value that is not a number throws FormatException out of Load.
                    if (number != null)
                        number.Value = (ushort)int.Parse(value);
                    else
                        module.GetSignal<StringParameter>(FieldName(m.Groups[1].Value)).Value = value;
                }
                // Runs only after all the parameters hold their values.
                module.LogosSimplSharpInitialize();
                Modules[instance] = module;
                module.FunctionMain(null);
            }
        }

        /// <summary>Drives one input: "&lt;instance name&gt; &lt;SIGNAL&gt;[&lt;index&gt;] &lt;value&gt;". Returns what was wrong, or null.</summary>
        public string Drive(string line)
        {
            string[] words = line.Trim().Split(new[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
            SplusObject module;
            if (words.Length < 2)
                return "usage: <instance name> <SIGNAL>[<index>] <value>";
            if (!Modules.TryGetValue(words[0], out module))
                return "unknown instance " + words[0];
            // A missing value is an empty text, so a digital or analog input then reports a
            // FormatException message.
            string value = words.Length > 2 ? words[2] : "";
            try
            {
                // GetSignal throws both for an unknown name and for a wrong type, so at most one
                // of these lookups finds the signal.
                DigitalInput digital = Find<DigitalInput>(module, words[1]);
                AnalogInput analog = Find<AnalogInput>(module, words[1]);
                if (digital != null)
                    digital.Value = ushort.Parse(value);
                else if (analog != null)
                    analog.Value = (ushort)int.Parse(value);
                else
                    module.GetSignal<StringInput>(FieldName(words[1])).Value = value;
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is OverflowException)
            {
                return e.Message;
            }
            return null;
        }

        private static T Find<T>(SplusObject module, string signal) where T : class
        {
            try { return module.GetSignal<T>(FieldName(signal)); }
            catch (ArgumentException) { return null; }
        }

        /// <summary>
        /// C# field names cannot hold $ or #, so TEXT$ is looked up as TEXT__DOLLAR__.
        /// </summary>
        private static string FieldName(string signal)
        {
            return signal.Replace("$", "__DOLLAR__").Replace("#", "__POUND__");
        }

        private static string SignalName(string field)
        {
            return field.Replace("__DOLLAR__", "$").Replace("__POUND__", "#");
        }
    }

    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("usage: SimplHome.Example <program file>");
                return 2;
            }
            var program = new SimplProgram();
            // Connected before Load, so the outputs from each module's FunctionMain are printed.
            program.Output += Console.WriteLine;
            program.Load(File.ReadAllLines(args[0]));
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length == 0)
                    continue;
                // Returns 0 once standard input ends; a bad line is reported and the loop goes on.
                string error = program.Drive(line);
                if (error != null)
                    Console.WriteLine("? " + error);
            }
            return 0;
        }
    }
}
