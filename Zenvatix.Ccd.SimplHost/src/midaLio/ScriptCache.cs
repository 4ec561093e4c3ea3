/*
 * Caches script file contents by path under one lock, so each file is read from disk at most once
 * after a successful load. A missing file is logged and returns an empty string without being
 * cached, so a later call checks the disk again. Paths are matched as exact strings, so different
 * spellings of the same file are cached separately.
 */
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronIO;
using System.Collections.Generic;
using Zenvatix.Ccd.SimplHost;

// ReSharper disable ExplicitCallerInfoArgument

namespace midaLio
{
    internal static class ScriptCache
    {
        private static CCriticalSection _scriptCacheLock = new CCriticalSection();
        private static readonly Dictionary<string, string> _scripts = new Dictionary<string, string>();

        public static string GetScript(string path)
        {
            try
            {
                _scriptCacheLock.Enter();
                if (_scripts.ContainsKey(path))
                {
                    return _scripts[path];
                }
                if (!File.Exists(path))
                {
                    JalriNex.LogError("SCRIPTDM", "GetScript", "Unable to find script file: '{0}'", path);
                    return string.Empty;
                }

                using (var tr = new StreamReader(path))
                {
                    var src = tr.ReadToEnd();
                    _scripts.Add(path, src);
                    return src;
                }

            }
            finally
            {
                _scriptCacheLock.Leave();
            }
        }
    }
}
