using System;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHome.Common;
using midaLio;

namespace Zenvatix.Ccd.SimplHost
{
    /// <summary>
    /// Command element. The app sets its single argument and then fires CommandTrigger.
    /// </summary>
    public class ScriptedCommand : AScriptedElement
    {

        /// <summary>
        /// Argument is null until the first trigger, after which it is empty or the first
        /// parameter.
        /// </summary>
        private string _commandArgument = null;
        private UpdateDelegate _commandTrigger;

        public string CommandArgument
        {
            get { return _commandArgument; }
            set { _commandArgument = value; }
        }
        public SimplSharpString Argument
        {
            get { return new SimplSharpString(CommandArgument); }
        }


        public UpdateDelegate CommandTrigger
        {
            get { return _commandTrigger; }
            set { _commandTrigger = value; }
        }

        /// <summary>
        /// The delegate is copied to a local first, so a concurrent unassignment between the check
        /// and the call does not cause a null call.
        /// </summary>
        internal void FireTrigger()
        {
            var cb = CommandTrigger;
            if (cb != null)
                cb();
        }

        #region SIMPL+ API Calls

        /// <summary>
        /// Initialises a ScriptedCommand by binding it to a Words script command structure
        /// </summary>
        /// <param name="parentRef">The object <i>numeric</i> reference ID for the parent endpoint</param>
        /// <param name="version">The SIMPL# assembly version number for the Words script used to define this entity
        ///                                  SIMPL+ is unable to pass an assembly version type hence passing as a string for conversion here</param>
        /// <param name="cmdName">The command name as defined in the WSH file</param>
        public void Initialise(ushort parentRef, SimplSharpString version, SimplSharpString cmdName)
        {
            Version sgVersion = new Version(version.ToString());
            Version thisVersion = EndpointRegistry.GetHost().SimplAsmVer;
            if (VersionHelper.MajorVersionDiscrepancy(sgVersion, thisVersion))
                VersionReporter.ReportMajorDiscrepancy("SCRCMD", sgVersion, thisVersion);
            else
                if (VersionHelper.MinorVersionDiscrepancy(sgVersion, thisVersion))
                    VersionReporter.ReportMinorDiscrepancy("SCRCMD", sgVersion, thisVersion);

            ParentIdRef = parentRef.ToString();
            _propertyName = cmdName.ToString();
            OrphanageHolder.Instance.Register(this);
        }


        #endregion
    }
}
