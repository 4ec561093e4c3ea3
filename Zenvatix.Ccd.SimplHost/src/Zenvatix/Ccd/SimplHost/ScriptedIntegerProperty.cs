/*
 * Mirrors a named integer property between SIMPL and the host. It follows the same two paths as
 * the binary property. DoIntegerUpdate takes incoming values, stores them and passes them to
 * IntegerPropertyUpdate. SetProperty takes outgoing values, ignores unchanged ones and updates
 * local state through DoIntegerUpdate. It then sends the value to the host. For a ScriptedEndpoint
 * parent it uses the plain property name. For a ScriptedObjectListProperty parent it first caches
 * the value as an AnalogPropertyStore, then uses a list@object@property key through the list's top
 * endpoint. SetRange stores Min, Max and Step, and Initialise binds the element to its parent and
 * name through OrphanageHolder.
 */
using System;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHome.Common;
using midaLio;

namespace Zenvatix.Ccd.SimplHost
{
    public class ScriptedIntegerProperty : AScriptedElement, IIntegerUpdater
    {
        /// <summary>
        /// These public fields stay zero until SetRange is called.
        /// </summary>
        public uint Min, Max, Step;
        private UpdateUShortDelegate _integerPropertyUpdate;
        /// <summary>
        /// The value starts at 0, so SetProperty(0) before any update sends nothing.
        /// </summary>
        private uint _currentValue;

        public UpdateUShortDelegate IntegerPropertyUpdate
        {
            get { return _integerPropertyUpdate; }
            set { _integerPropertyUpdate = value; }
        }

        #region IIntegerUpdater Members

        public void DoIntegerUpdate(uint newValue)
        {
            // The full uint is stored, but the callback receives it cast to ushort: 70000 is kept
            // whole and passed on as 4464.
            CurrentValue = newValue;
            var cb = IntegerPropertyUpdate;
            if (cb != null)
                cb((ushort)newValue);
        }

        public uint CurrentValue
        {
            get { return _currentValue; }
            set { _currentValue = value; }
        }

        #endregion

        #region SIMPL+ API Methods

        /// <summary>
        /// Each ushort is widened to uint, so the 0 to 65535 range passes through unchanged.
        /// </summary>
        public void SetRange(ushort min, ushort max, ushort step)
        {
            Min = min;
            Max = max;
            Step = step;
        }

        /// <summary>
        /// Initialises a ScriptedIntegerProperty by binding it to a Words script property structure
        /// </summary>
        /// <param name="parentRef">The object <i>numeric</i> reference ID for the parent endpoint</param>
        /// <param name="version">The SIMPL# assembly version number for the Words script used to define this entity
        ///                                  SIMPL+ is unable to pass an assembly version type hence passing as a string for conversion here</param>
        /// <param name="propName">The property name as defined in the WSH file</param>
        public void Initialise(ushort parentRef, SimplSharpString version, SimplSharpString propName)
        {
            // A version string that Version cannot parse throws here, before the parent and name
            // are recorded.
            Version sgVersion = new Version(version.ToString());
            Version thisVersion = EndpointRegistry.GetHost().SimplAsmVer;
            // A major difference is reported instead of a minor one, never both.
            if (VersionHelper.MajorVersionDiscrepancy(sgVersion, thisVersion))
                VersionReporter.ReportMajorDiscrepancy("SCRINT", sgVersion, thisVersion);
            else
                if (VersionHelper.MinorVersionDiscrepancy(sgVersion, thisVersion))
                    VersionReporter.ReportMinorDiscrepancy("SCRINT", sgVersion, thisVersion);

            ParentIdRef = parentRef.ToString();
            _propertyName = propName.ToString();
            // Registration comes last, so ParentIdRef and the name are set when the holder sees
            // this element.
            OrphanageHolder.Instance.Register(this);
        }

        public void SetProperty(ushort value)
        {
            // The ushort is widened for the comparison, so an equal value sends nothing and fires
            // no callback.
            if (value != CurrentValue)
            {
                // This also fires the SIMPL callback for the value SIMPL itself just set.
                DoIntegerUpdate(value);
                if (Parent is ScriptedEndpoint)
                {
                    ScriptedEndpoint pep = Parent as ScriptedEndpoint;

                    JalriNex.LogDebugIf(_debugIsOn, "ScriptedIntegerProperty", "SetProperty", "Sending property '{0}:{1}' to '{2}'", pep.UniqueId, _propertyName, (value));
                    // CurrentValue equals the value passed in, because DoIntegerUpdate has just
                    // stored it.
                    EndpointRegistry.GetHost().SendNamedIntegerValue(pep.InstanceId, pep.UniqueId, _propertyName, CurrentValue);
                }
                else
                    if (Parent is ScriptedObjectListProperty)
                    {
                        ScriptedObjectListProperty opep = Parent as ScriptedObjectListProperty;
                        if (opep != null)
                        {
                            // The value is cached on the list before the top endpoint is looked
                            // up, so the cache updates even when none is found.
                            opep.CacheProperty(_propertyName, new AnalogPropertyStore(CurrentValue));
                            ScriptedEndpoint pep = opep.TopParent;
                            if (pep != null)
                            {
                                // For example, list Zones, object 3 and property Level give
                                // Zones@3@Level, the form that ScriptedEndpoint.GetChildrenByName
                                // splits on @.
                                string key = string.Format("{0}@{1}@{2}", opep.ChildName, opep.ObjectId, _propertyName);
                                JalriNex.LogDebugIf(_debugIsOn, "ScriptedIntegerProperty", "SetObjectListProperty", "Sending object list property '{0}:{1}' to '{2}'", pep.UniqueId, key, (value));
                                EndpointRegistry.GetHost().SendNamedIntegerValue(pep.InstanceId, pep.UniqueId, key, CurrentValue);
                            }
                        }
                    }

            }
        }

        #endregion
    }
}
