using System;
using System.Collections.Generic;
using Crestron.SimplSharp;
using midaLio;


namespace Zenvatix.Ccd.SimplHost
{
    /// <summary>
    /// Holds one string property whose value is picked from ListValues. Towards the surface a
    /// choice is sent as a 1-based index into ListValues, and an index coming back is turned into
    /// the matching string before it reaches SIMPL.
    /// </summary>
    public class ScriptedListProperty : AScriptedElement,midaLio.IStringUpdater,midaLio.IIntegerUpdater
    {
        private UpdateStringDelegate _StringPropertyUpdate;
        private string _CurrentValue;

        public List<string> ListValues = new List<string>();

        public ScriptedListProperty()
        {}

        /// <summary>
        /// This is the string update delegate that is to be used by the EISC device to bind updates back to the user
        /// program in SIMPL.
        /// </summary>
        public UpdateStringDelegate StringPropertyUpdate 
        {
            get
            {
                return this._StringPropertyUpdate;
            }
            set 
            { 
                this._StringPropertyUpdate = value; 
            }
        }

        /// <summary>
        /// Used by script to handle updates from the surface application.
        /// </summary>
        /// <param name="newValue"></param>
        public void DoStringUpdate(string newValue)
        {
            this.CurrentValue = newValue;

            if (this.StringPropertyUpdate != null)
            {
                this.StringPropertyUpdate(newValue);
            }
        }

        /// <summary>
        /// Maps a 1-based index from the surface to its ListValues entry and forwards that string
        /// to SIMPL. An index outside the list is dropped. For example, 2 with ["Off","On"]
        /// forwards "On". An index of 0 wraps to uint.MaxValue after the decrement, so it fails the
        /// Count test and nothing is sent. CurrentValue is not changed here.
        /// </summary>
        public void DoIntegerUpdate(uint newValue)
        {
            // The index into ListValues is the value minus one.
            newValue--;

            if (newValue >= 0 && newValue < this.ListValues.Count) 
            {
                if (this.StringPropertyUpdate != null)
                {
                    this.StringPropertyUpdate(this.ListValues[(int)newValue]);
                }
            }
        }

        public string CurrentValue
        {
            get
            {
                return _CurrentValue;
            }
            set
            {
                this._CurrentValue = value;
            }
        }

        /// <summary>
        /// Reports at most one version discrepancy, major taking precedence over minor. Registering
        /// with the orphanage lets the parent element adopt this property later.
        /// </summary>
        public void Initialise(ushort parentRef, SimplSharpString version, SimplSharpString propName)
        {
            var incomingVersion = new Version(version.ToString());
            var deviceVersion = EndpointRegistry.GetHost().SimplAsmVer;

            if (Zenvatix.Ccd.SimplHome.Common.VersionHelper.MajorVersionDiscrepancy(incomingVersion, deviceVersion))
            {
                Zenvatix.Ccd.SimplHome.Common.VersionReporter.ReportMajorDiscrepancy("SCRLST", incomingVersion, deviceVersion);
            }
            else if (Zenvatix.Ccd.SimplHome.Common.VersionHelper.MinorVersionDiscrepancy(incomingVersion, deviceVersion))
            {
                Zenvatix.Ccd.SimplHome.Common.VersionReporter.ReportMinorDiscrepancy("SCRLST", incomingVersion, deviceVersion);
            }

            this.ParentIdRef = parentRef.ToString();
            this._propertyName = propName.ToString();

            OrphanageHolder.Instance.Register(this);

            // Makes sure the list has at least one entry when initialisation runs, so an index of
            // 1 always resolves. Items added after this are appended behind the placeholder.
            if (this.ListValues.Count == 0)
            {
                this.ListValues.Add("Check SIMPL!");
            }
        }

        /// <summary>
        /// Null and empty items are skipped. Duplicates are kept, and lookups by value then resolve
        /// to the first match.
        /// </summary>
        public void AddToList(SimplSharpString listItem)
        {
            if (!string.IsNullOrEmpty(listItem.ToString()))
            {
                this.ListValues.Add(listItem.ToString());
            }
        }

        /// <summary>
        /// Acts only when the value changes. DoStringUpdate has already stored the new value by the
        /// time it is used below.
        /// </summary>
        public void SetProperty(SimplSharpString value)
        {
            if (this._CurrentValue != value.ToString())
            {
                DoStringUpdate(value.ToString());

                if (this.Parent is ScriptedEndpoint)
                {
                    this._CurrentValue = value.ToString();
                    ScriptedEndpoint ep = this.Parent as ScriptedEndpoint;

                    JalriNex.LogDebugIf(this._debugIsOn, "ScriptedListProperty", "SetProperty", "Sending property '{0}:{1}' to '{2}'", ep.UniqueId, this._propertyName, value.ToString());

                    //Determine the index of the value in the list, as the surface expects it to pass an integer index position, 
                    //not the string value it turned in. Add one as you don't want a zero based index as the output.
                    uint idxValue = (uint)(this.ListValues.IndexOf(this._CurrentValue) + 1);

                    EndpointRegistry.GetHost().SendNamedIntegerValue(ep.InstanceId, ep.UniqueId, this._propertyName, idxValue);

                }
				else if (this.Parent is ScriptedObjectListProperty)
				{
					ScriptedObjectListProperty newProp = this.Parent as ScriptedObjectListProperty;

					if (newProp != null)
					{
						// Cached under the parent's current ObjectId. If the parent list has no
						// entry for that id, the value is only logged and not stored.
						newProp.CacheProperty(this._propertyName, new SerialPropertyStore(this._CurrentValue));

						ScriptedEndpoint ep = newProp.TopParent;

					    if (ep != null)
					    {
                            // The name sent to the surface has the form
                            // listName@objectId@propertyName.
                            string objPropName = string.Format("{0}@{1}@{2}", newProp.ChildName, newProp.ObjectId, this._propertyName);

                            JalriNex.LogDebugIf(this._debugIsOn, "ScriptedListProperty", "SetObjectListProperty", "Sending object list property '{0}:{1}' to '{2}'", ep.UniqueId, objPropName, value.ToString());

					        //Determine the index of the value in the list, as the surface expects it to pass an integer index position, 
					        //not the string value it turned in. Add one as you don't want a zero based index as the output.
					        uint idxValue = (uint) (this.ListValues.IndexOf(this._CurrentValue) + 1);

					        EndpointRegistry.GetHost()
					            .SendNamedIntegerValue(ep.InstanceId, ep.UniqueId, objPropName, idxValue);
					    }
						
					}
				}
            }
			
        }

        /// <summary>
        /// The number is compared with the current value as text and sent on unchanged as the
        /// index, without any lookup in ListValues.
        /// </summary>
        public void SetPropertyInteger(UInt16 value)
        {
            if (this._CurrentValue != value.ToString())
            {
                DoStringUpdate(value.ToString());

                if (this.Parent is ScriptedEndpoint)
                {
                    this._CurrentValue = value.ToString();
                    ScriptedEndpoint ep = this.Parent as ScriptedEndpoint;

                    JalriNex.LogDebugIf(this._debugIsOn, "ScriptedListProperty", "SetProperty", "Sending property '{0}:{1}' to '{2}'", ep.UniqueId, this._propertyName, value.ToString());

                    EndpointRegistry.GetHost().SendNamedIntegerValue(ep.InstanceId, ep.UniqueId, this._propertyName, value);

                }
				else if (this.Parent is ScriptedObjectListProperty)
				{
					ScriptedObjectListProperty newProp = this.Parent as ScriptedObjectListProperty;

					if (newProp != null)
					{
						newProp.CacheProperty(this._propertyName, new SerialPropertyStore(this._CurrentValue));

						ScriptedEndpoint ep = newProp.TopParent;

					    if (ep != null)
					    {
                            string objPropName = string.Format("{0}@{1}@{2}", newProp.ChildName, newProp.ObjectId, this._propertyName);

                            JalriNex.LogDebugIf(this._debugIsOn, "ScriptedListProperty", "SetObjectListProperty", "Sending object list property '{0}:{1}' to '{2}'", ep.UniqueId, objPropName, value.ToString());

					        EndpointRegistry.GetHost()
					            .SendNamedIntegerValue(ep.InstanceId, ep.UniqueId, objPropName, value);
					    }
						
					}
				}
            }
        }
    }
}
