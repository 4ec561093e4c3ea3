/*
 * Compares two Version values by major and minor number, then logs or formats a mismatch. A null
 * on either side counts as a major mismatch, and a major mismatch also counts as a minor one, so a
 * true result from MinorVersionDiscrepancy does not mean the majors agree. VersionReporter logs
 * major mismatches as errors and minor ones as warnings through ErrorLog. It also builds a
 * conflict string for display. Each message formats versions through VersionHelper.Format.
 */
namespace Zenvatix.Ccd.SimplHome.Common 
{
	using System;
	using Crestron.SimplSharp;

	public static class VersionHelper
	{
		public static bool MajorVersionDiscrepancy(Version chVer, Version simplVer)
		{
			if(chVer == null || simplVer == null)
			{
				return true;
			}

			return chVer.Major != simplVer.Major;
		}


		public static bool MinorVersionDiscrepancy(Version chVer, Version simplVer)
		{
			// This check runs first so that both arguments are known to be non-null before Minor
			// is read.
			if (VersionHelper.MajorVersionDiscrepancy (chVer, simplVer)) 
			{
				return true;
			}

			return chVer.Minor != simplVer.Minor;
		}


		public static string Format(Version ver)
		{
			if (ver == null) 
			{
				// A null version prints as this placeholder, not as an exception.
				return "?.??";
			}

			// The minor number is padded to two digits, so 2.5 prints as "2.05" and 2.12 as
			// "2.12".
			return string.Format ("{0}.{1:00}", ver.Major, ver.Minor);
		}
	}


	public static class VersionReporter
	{
		/// <summary>
		/// Writes two error lines, each prefixed by the module name.
		/// </summary>
		public static void ReportMajorDiscrepancy(string module, Version chVer, Version simplVer)
		{
			ErrorLog.Error("{0}: A SIMPL Home Client with an unmatched major version number is attempting to request endpoints.", 
			               module);
			ErrorLog.Error("{0}: SIMPL Home (Crestron Home) Version: {1} and SIMPL Home (SIMPL Windows) Version: {2}", 
			               module,
			               VersionHelper.Format (chVer),
			               VersionHelper.Format (simplVer));
		}


		public static string MajorErrorString(Version chVer, Version simplVer)
		{
			return string.Format("Version Conflict: You cannot use SIMPL Home (Crestron Home) v{0} with SIMPL Home (SIMPL Windows) v{1}",
						         VersionHelper.Format(chVer),
						         VersionHelper.Format(simplVer));
		}


		public static void ReportMinorDiscrepancy(string module, Version chVer, Version simplVer)
		{
			ErrorLog.Warn("{0}: A SIMPL Home Client with an unmatched minor version number is attempting to request endpoints - some features may not work correctly.", 
				          module);
			ErrorLog.Warn("{0}: SIMPL Home (Crestron Home) Version: {1} and SIMPL Home (SIMPL Windows) Version: {2}", 
				          module,
				          VersionHelper.Format (chVer),
				          VersionHelper.Format (simplVer));
		}
	} 
} 
