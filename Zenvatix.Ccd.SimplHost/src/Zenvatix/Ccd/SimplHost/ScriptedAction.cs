/*
 * Binds a named script action to a parent endpoint and passes incoming strings to a SIMPL
 * callback. Initialise checks the version, records the parent reference and name, and then
 * registers with OrphanageHolder. DoStringUpdate wraps each string in a SimplSharpString for
 * ActionTrigger.
 */
using System;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHome.Common;
using midaLio;

namespace Zenvatix.Ccd.SimplHost
{
    public class ScriptedAction : AScriptedElement, IStringUpdater
    {
        private UpdateStringDelegate _actionTrigger;

        public UpdateStringDelegate ActionTrigger
        {
            get { return _actionTrigger; }
            set { _actionTrigger = value; }
        }

        #region IStringUpdater Members

        public void DoStringUpdate(string newValue)
        {
            var cb = ActionTrigger;
            if (cb != null)
                cb(new SimplSharpString(newValue));
        }

        #endregion

        public void Initialise(ushort parentRef, SimplSharpString version, SimplSharpString cmdName)
        {
            // A version string that Version cannot parse throws here, before anything is
            // registered.
            Version sgVersion = new Version(version.ToString());
            Version thisVersion = EndpointRegistry.GetHost().SimplAsmVer;
            // A major difference is reported instead of a minor one, never both.
            if (VersionHelper.MajorVersionDiscrepancy(sgVersion, thisVersion))
                VersionReporter.ReportMajorDiscrepancy("SCRACT", sgVersion, thisVersion);
            else
                if (VersionHelper.MinorVersionDiscrepancy(sgVersion, thisVersion))
                    VersionReporter.ReportMinorDiscrepancy("SCRACT", sgVersion, thisVersion);

            ParentIdRef = parentRef.ToString();
            _propertyName = cmdName.ToString();
            // Registration comes last, so ParentIdRef and the name are already set when the holder
            // sees this element.
            OrphanageHolder.Instance.Register(this);
        }
    }
}
