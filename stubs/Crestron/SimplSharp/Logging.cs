// Stand-in for the processor runtime's logging: ErrorLog (the processor's error log) and
// CrestronConsole (the processor's console). Both print to the standard output here.
using System;

namespace Crestron.SimplSharp
{
    public static class ErrorLog
    {
        public static void Error(string format, params object[] args) { Write("Error", format, args); }

        public static void Warn(string format, params object[] args) { Write("Warn", format, args); }

        public static void Notice(string format, params object[] args) { Write("Notice", format, args); }

        private static void Write(string level, string format, object[] args)
        {
            Console.WriteLine("ErrorLog " + level + ": " + CrestronConsole.Format(format, args));
        }
    }

    public static class CrestronConsole
    {
        public static void PrintLine(string format, params object[] args)
        {
            Console.WriteLine(Format(format, args));
        }

        // A line given without arguments is printed as it stands, braces included.
        internal static string Format(string format, object[] args)
        {
            return args == null || args.Length == 0 ? format : string.Format(format, args);
        }
    }
}
