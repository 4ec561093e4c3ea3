/*
 * Mirrors a named on/off property between SIMPL and the host. Incoming changes arrive through
 * DoBinaryUpdate, which stores the state and passes 1 or 0 to BinaryPropertyUpdate. Outgoing
 * changes come through SetProperty, which ignores unchanged values and updates local state through
 * DoBinaryUpdate. It then sends the state to the host. For a ScriptedEndpoint parent it uses the
 * plain property name. For a ScriptedObjectListProperty parent it first caches the value on the
 * list, then uses a list@object@property key through the list's top endpoint.
 */
using System;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHome.Common;
using midaLio;

namespace Zenvatix.Ccd.SimplHost
{
    public class ScriptedBinaryProperty : AScriptedElement, IBinaryUpdater
    {
        private UpdateUShortDelegate _binaryPropertyUpdate;

        /// <summary>
        /// The state starts false, so SetProperty(0) before any update sends nothing.
        /// </summary>
        private bool _currentState;

        public UpdateUShortDelegate BinaryPropertyUpdate
        {
            get { return _binaryPropertyUpdate; }
            set { _binaryPropertyUpdate = value; }
        }

        #region IBinaryUpdater Members

        public void DoBinaryUpdate(bool newState)
        {
            // The state is stored before the callback, so a handler that reads CurrentState sees
            // the new value.
            CurrentState = newState;
            var cb = BinaryPropertyUpdate;
            if (cb != null)
                cb((ushort)(newState ? 1 : 0));
        }

        public bool CurrentState
        {
            get { return _currentState; }
            set { _currentState = value; }
        }

        #endregion

        public void Initialise(ushort parentRef, SimplSharpString version, SimplSharpString propName)
        {
            Version sgVersion = new Version(version.ToString());
            Version thisVersion = EndpointRegistry.GetHost().SimplAsmVer;
            if (VersionHelper.MajorVersionDiscrepancy(sgVersion, thisVersion))
                VersionReporter.ReportMajorDiscrepancy("SCRBIN", sgVersion, thisVersion);
            else
                if (VersionHelper.MinorVersionDiscrepancy(sgVersion, thisVersion))
                    VersionReporter.ReportMinorDiscrepancy("SCRBIN", sgVersion, thisVersion);

            ParentIdRef = parentRef.ToString();
            _propertyName = propName.ToString();
            OrphanageHolder.Instance.Register(this);
        }

        public void SetProperty(ushort state)
        {
            // Any nonzero value counts as on: 5 becomes true.
            bool b = (state > 0);
            if (b != CurrentState)
            {
                // This also fires the SIMPL callback for the change SIMPL itself asked for.
                DoBinaryUpdate(b);
                if (Parent is ScriptedEndpoint)
                {
                    ScriptedEndpoint pep = Parent as ScriptedEndpoint;

                    JalriNex.LogDebugIf(_debugIsOn, "ScriptedBinaryProperty", "SetProperty", "Sending property '{0}:{1}' to '{2}'", pep.UniqueId, _propertyName, (state>0));
                    // CurrentState equals b at this point, because DoBinaryUpdate has just stored
                    // it.
                    EndpointRegistry.GetHost().SendNamedBinaryState(pep.InstanceId, pep.UniqueId, _propertyName, CurrentState);
                }
                else
                    if (Parent is ScriptedObjectListProperty)
                    {
                        ScriptedObjectListProperty opep = Parent as ScriptedObjectListProperty;
                        if (opep != null)
                        {
                            // The value is cached on the list even when no top endpoint is found.
                            opep.CacheProperty(_propertyName, new DigitalPropertyStore(CurrentState));
                            ScriptedEndpoint pep = opep.TopParent;
                            if (pep != null)
                            {
                                // For example, list Zones, object 3 and property Power give
                                // Zones@3@Power, which ScriptedEndpoint.GetChildrenByName splits
                                // back apart.
                                string key = string.Format("{0}@{1}@{2}", opep.ChildName, opep.ObjectId, _propertyName);
                                JalriNex.LogDebugIf(_debugIsOn, "ScriptedBinaryProperty", "SetObjectListProperty", "Sending object list property '{0}:{1}' to '{2}'", pep.UniqueId, key, (state > 0));
                                EndpointRegistry.GetHost().SendNamedBinaryState(pep.InstanceId, pep.UniqueId, key, CurrentState);
                            }
                        }
                    }
            }
        }
    }
}
