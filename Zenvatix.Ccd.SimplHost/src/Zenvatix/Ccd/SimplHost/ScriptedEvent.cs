using System;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHome.Common;
using midaLio;

namespace Zenvatix.Ccd.SimplHost
{
    /// <summary>
    /// Event element. Firing it sends a momentary true to the app under the event's name.
    /// </summary>
    public class ScriptedEvent : AScriptedElement
    {
        /// <summary>
        /// Initialises a ScriptedEvent by binding it to a Words script event structure
        /// </summary>
        /// <param name="parentRef">The object <i>numeric</i> reference ID for the parent endpoint</param>
        /// <param name="version">The SIMPL# assembly version number for the Words script used to define this entity
        ///                                  SIMPL+ is unable to pass an assembly version type hence passing as a string for conversion here</param>
        /// <param name="propName">The event name as defined in the WSH file</param>
        public void Initialise(ushort parentRef, SimplSharpString version, SimplSharpString propName)
        {
            Version sgVersion = new Version(version.ToString());
            Version thisVersion = EndpointRegistry.GetHost().SimplAsmVer;
            if (VersionHelper.MajorVersionDiscrepancy(sgVersion, thisVersion))
                VersionReporter.ReportMajorDiscrepancy("SCREVT", sgVersion, thisVersion);
            else
                if (VersionHelper.MinorVersionDiscrepancy(sgVersion, thisVersion))
                    VersionReporter.ReportMinorDiscrepancy("SCREVT", sgVersion, thisVersion);

            ParentIdRef = parentRef.ToString();
            _propertyName = propName.ToString();
            OrphanageHolder.Instance.Register(this);
        }

        /// <summary>
        /// Nothing is sent unless the parent is a ScriptedEndpoint. Each call sends true again, and
        /// there is no matching false.
        /// </summary>
        public void TriggerEvent()
        {
            if (Parent is ScriptedEndpoint)
            {
                ScriptedEndpoint pep = Parent as ScriptedEndpoint;

                JalriNex.LogDebugIf(_debugIsOn, "ScriptedEvent", "TriggerEvent", "Triggering event '{0}:{1}'", pep.UniqueId, _propertyName);
                EndpointRegistry.GetHost().SendNamedBinaryState(pep.InstanceId, pep.UniqueId, _propertyName, true);
            }
        }
    }
}
