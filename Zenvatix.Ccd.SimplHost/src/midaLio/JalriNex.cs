/*
 * Formats log messages with an optional argument list and writes them with a fixed "Zenvatix"
 * prefix. LogError, LogWarn and LogNotice write to the Crestron ErrorLog at error, warning or
 * notice level, LogDebugIf writes a notice only when its flag is set, and LogDebug hands the line
 * to a caller-supplied callback instead. Every writing method first passes its template and
 * arguments through Fmt.
 */
using System;
using Crestron.SimplSharp;

namespace midaLio
{
  internal static class JalriNex
  {
    // return the formatted string after min params check
    private static string Fmt(string when, object[] parms)
    {
      // Formatting runs only when arguments are given, so a template holding literal braces but no
      // arguments comes back unchanged instead of going through string.Format; for example,
      // ("count {0}", [3]) gives "count 3".
      if (parms.Length > 0)
      {
        return string.Format(when, parms);
      }
      return when;
    }

    public static void LogDebug(Action<string> tA, string handler, string function, string when, params object[] parms)
    {
      var formattedError = Fmt(when, parms);
      tA(string.Format("Zenvatix Debug:{0} - {1}: {2}", handler, function, formattedError));
    }
    public static void LogDebugIf(bool enabled, string handler, string function, string when, params object[] parms)
    {
      if (enabled)
      {
        var formattedError = Fmt(when, parms);
        ErrorLog.Notice("Zenvatix Debug:{0} - {1}: {2}", handler, function, formattedError);
      }
    }

    public static void LogError(string product, string handler, string when, params object[] parms)
    {
      var formattedError = Fmt(when, parms);
      ErrorLog.Error("Zenvatix:{0} - {1}: {2}", product, handler, formattedError);
    }

    public static void LogWarn(string product, string handler, string when, params object[] parms)
    {
      var formattedError = Fmt(when, parms);
      ErrorLog.Warn("Zenvatix:{0} - {1}: {2}", product, handler, formattedError);
    }

    public static void LogNotice(string product, string handler, string when, params object[] parms)
    {
      var formattedError = Fmt(when, parms);
      ErrorLog.Notice("Zenvatix:{0} - {1}: {2}", product, handler, formattedError);
    }

    public static void LogSilently(string product, string handler, string when, params object[] parms)
    {

    }
  }
}
