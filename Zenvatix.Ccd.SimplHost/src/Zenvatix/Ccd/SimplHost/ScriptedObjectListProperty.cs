/*
 * Tracks a list of objects by id, each holding a cache of named property values, and relays add,
 * delete and property changes to its ScriptedEndpoint parent. Adopted child elements go into
 * Children, and an adopted ScriptedObject also registers its ChildName as an object id. Child
 * properties report their changes through CacheProperty, which writes under the current ObjectId.
 * Setting ObjectId to a known id replays that object's cached values into the child properties
 * through their update methods. One static lock, shared by all instances, guards the cache and the
 * id list.
 */
using System;
using System.Collections.Generic;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHost.Orphanages;
using midaLio;

namespace Zenvatix.Ccd.SimplHost
{
    public class ScriptedObjectListProperty : AScriptedElement, Orphanages.IParent
    {
        /// <summary>
        /// This is the selected object id, used by the two-argument CacheProperty and by child
        /// sends. Null or empty means no selection, and then AddObject and DeleteObject do nothing.
        /// </summary>
        private string _objectId;
        private string _parentId;

        /// <summary>
        /// Maps object id to property name to stored value. An id is present only after AddObject,
        /// or after Adopt of a ScriptedObject, and DeleteObject removes it.
        /// </summary>
        private Dictionary<string, Dictionary<string, APropertyStore>> _objectProperties = new Dictionary<string, Dictionary<string, APropertyStore>>();
        /// <summary>
        /// Ids are kept in the order they were added and stay in step with the keys of
        /// _objectProperties.
        /// </summary>
        private List<string> _itemIds = new List<string>();

        public List<AScriptedElement> Children = new List<AScriptedElement>();

        public ScriptedObjectListProperty()
        {
        }

        /// <summary>
        /// The lock is static, so it serialises cache access across every instance, not just this
        /// one.
        /// </summary>
        private static CCriticalSection cx = new CCriticalSection();

        public IEnumerable<string> ItemIds
        {
            get
            {
                // A copy is made under the lock, so callers can enumerate it while other threads
                // add or delete ids.
                try { cx.Enter();
                    return new List<string>(this._itemIds);
                }
                finally { cx.Leave(); }
            }
        }

        public void CacheProperty(string propertyName, APropertyStore value)
        {
            // This uses whichever ObjectId is current at call time, so changing ObjectId before a
            // child's SetProperty changes where that child's value is cached.
            this.CacheProperty(this.ObjectId, propertyName, value);
        }

        public void CacheProperty(string objectId, string propertyName, APropertyStore value)
        {
            try { cx.Enter();
                // Unknown ids are never created here. The value is logged and dropped, and only
                // AddObject or Adopt create entries. A known property has its store replaced.
                if (this._objectProperties.ContainsKey(objectId))
                {
                    if (this._objectProperties[objectId].ContainsKey(propertyName))
                    {
                        this._objectProperties[objectId][propertyName] = value;
                    }
                    else
                    {
                        this._objectProperties[objectId].Add(propertyName, value);
                    }

                }
                else
                {
                    JalriNex.LogDebugIf(this._debugIsOn, "SCROBJ", "CacheProperty", "The list doesn't contain an object identified by '{0}'", objectId);
                }
            }
            finally { cx.Leave(); }
        }

        /// <summary>
        /// An object has been provided with a new Id. Push all cached properties up to the presentation layer 
        /// so that it can update any objects and other properties that exist within it.
        /// </summary>
        private void doObjectUpdate()
        {
            // This requires that ObjectId is a key in _objectProperties and that cx is held, and
            // the ObjectId setter ensures both. A child missing from the cache first gets a
            // default of false, 0 or an empty string, so each child of these four types is
            // overwritten on switch. For example, switching to an object that never cached "label"
            // pushes "" to that child. Other child types, such as ScriptedObject, are skipped.
            foreach (AScriptedElement child in this.Children)
            {
                if (child is ScriptedBinaryProperty)
                {
                    ScriptedBinaryProperty prop = child as ScriptedBinaryProperty;

                    if (!this._objectProperties[this.ObjectId].ContainsKey(prop.ChildName))
                    {
                       this._objectProperties[this.ObjectId].Add(prop.ChildName, new DigitalPropertyStore(false));
                    }

                    prop.DoBinaryUpdate((this._objectProperties[this.ObjectId][prop.ChildName] as DigitalPropertyStore).State);
                    
                }
                else if (child is ScriptedIntegerProperty)
                {
                    ScriptedIntegerProperty prop = child as ScriptedIntegerProperty;

					if (!this._objectProperties[this.ObjectId].ContainsKey(prop.ChildName))
					{
						this._objectProperties[this.ObjectId].Add(prop.ChildName, new AnalogPropertyStore(0));
					}

                    prop.DoIntegerUpdate((this._objectProperties[this.ObjectId][prop.ChildName] as AnalogPropertyStore).Value);

                }
                else if (child is ScriptedStringProperty)
                {
                    ScriptedStringProperty prop = child as ScriptedStringProperty;

					if (!this._objectProperties[this.ObjectId].ContainsKey(prop.ChildName))
					{
						this._objectProperties[this.ObjectId].Add(prop.ChildName, new SerialPropertyStore(string.Empty));
					}

                    prop.DoStringUpdate((this._objectProperties[this.ObjectId][prop.ChildName] as SerialPropertyStore).Value);
                }
                else if (child is ScriptedListProperty)
                {
                    // List children are replayed with the cached string value through
                    // DoStringUpdate, not with an index.
                    ScriptedListProperty prop = child as ScriptedListProperty;

					if (!this._objectProperties[this.ObjectId].ContainsKey(prop.ChildName))
					{
						this._objectProperties[this.ObjectId].Add(prop.ChildName, new SerialPropertyStore(string.Empty));
					}

                    prop.DoStringUpdate((this._objectProperties[this.ObjectId][prop.ChildName] as SerialPropertyStore).Value);
                }

            }

        }

        /// <summary>
        /// Returns the stored inner dictionary itself, not a copy, or null for an unknown id. Any
        /// use of it happens after the lock is released.
        /// </summary>
        public Dictionary<string, APropertyStore> GetObjectProperties(string objectId)
        {
            try {
                cx.Enter();
                if (this._objectProperties.ContainsKey(objectId))
                {
                    return this._objectProperties[objectId];
                }

                return null;
            }
            finally { cx.Leave(); }
        }

        public void Initialise(ushort parentRef, SimplSharpString version, SimplSharpString propName)
        {
            // Version reporting and the order of setting names before registering follow the same
            // pattern as Initialise in the other elements.
            var incomingVersion = new Version(version.ToString());
            var deviceVersion = EndpointRegistry.GetHost().SimplAsmVer;

            if (Zenvatix.Ccd.SimplHome.Common.VersionHelper.MajorVersionDiscrepancy(incomingVersion, deviceVersion))
            {
                Zenvatix.Ccd.SimplHome.Common.VersionReporter.ReportMajorDiscrepancy("SCROBJ", incomingVersion, deviceVersion);
            }
            else if (Zenvatix.Ccd.SimplHome.Common.VersionHelper.MinorVersionDiscrepancy(incomingVersion, deviceVersion))
            {
                Zenvatix.Ccd.SimplHome.Common.VersionReporter.ReportMinorDiscrepancy("SCROBJ", incomingVersion, deviceVersion);
            }

            this.ParentIdRef = parentRef.ToString();
            this._propertyName = propName.ToString();

            OrphanageHolder.Instance.Register(this);
        }

        public ScriptedEndpoint TopParent
        {
            get
            {
                // This is null when the parent is not a ScriptedEndpoint, and then AddObject,
                // DeleteObject and child sends do nothing.
                return this.Parent as ScriptedEndpoint;
            }
        }

        public string ObjectId
        {
            get
            {
                return this._objectId;
            }
            set
            {
                // The id is stored even when it is empty or unknown. Selecting "42" before
                // AddObject only records it, and AddObject then creates "42". Replay happens only
                // for a non-empty id that is already cached.
                this._objectId = value;

                if (!string.IsNullOrEmpty(this._objectId))
                {
                    try {
                        cx.Enter();
                        // doObjectUpdate runs while cx is held, so the child updates and their
                        // SIMPL delegates execute inside the lock.
                        if (this._objectProperties.ContainsKey(this._objectId))
                        {
                            // An object has been provided with a new Id. 
                            //Push all cached properties up to the presentation layer so that it can update any objects and other properties
                            //that exist within it.
                            doObjectUpdate();
                        }
                    }
					finally { cx.Leave(); }
                }
            }
        }

        public void AddObject()
        {
            // This needs both an endpoint parent and a selected id. For example, ChildName "rooms"
            // sends key "rooms:add" with the id as its value.
            if (this.TopParent != null && !string.IsNullOrEmpty(this._objectId))
            {
                string msgKey = string.Format("{0}:add", this.ChildName);

                JalriNex.LogDebugIf(this._debugIsOn, "ScriptedObjectListProperty", "AddObject", "Adding a new object Id '{0}'", this._objectId);
                EndpointRegistry.GetHost().SendNamedStringValue(this.TopParent.InstanceId, this.TopParent.UniqueId, msgKey, this._objectId);
            
                //SImpl doesn't like adding successive calls so add the data to the dictionary here - any value object received should be thrown away
                //in this case. This is to make sure we have an object to set target values too should a user program wishes to push info back to the surface
                try { cx.Enter();
                    // Dictionary.Add throws ArgumentException if the id is already present, and by
                    // then the add message has already been sent.
                    this._objectProperties.Add(this._objectId, new Dictionary<string, APropertyStore>());
                    this._itemIds.Add(this._objectId);
                }
                finally { cx.Leave(); }

            }
        }

        public void DeleteObject()
        {
            if (this.TopParent != null && !string.IsNullOrEmpty(this._objectId))
            {
                string msgKey = string.Format("{0}:delete", this.ChildName);

                JalriNex.LogDebugIf(this._debugIsOn, "ScriptedObjectListProperty", "DeleteObject", "Deleting object Id '{0}'", this._objectId);
                EndpointRegistry.GetHost().SendNamedStringValue(this.TopParent.InstanceId, this.TopParent.UniqueId, msgKey, this._objectId);

                try { cx.Enter();
                    // Removing an absent id does nothing. ObjectId still holds the deleted id, so
                    // later CacheProperty calls for it are logged and dropped until another id is
                    // selected.
                    this._objectProperties.Remove(this._objectId);
                    this._itemIds.Remove(this._objectId);
                }
                finally { cx.Leave(); }
            }
        }

        public void SetProperty(SimplSharpString value)
        {
            // SIMPL selects an object here. Going through the ObjectId setter is what triggers the
            // cached-value replay.
            this.ObjectId = value.ToString();
        }

        public void ParentIdCheck(UInt16 parentId)
        {
            // The id is stored as decimal text, for example 5 becomes "5". It is kept apart from
            // ParentIdRef, which Initialise sets.
            this.ParentId = parentId.ToString();
        }

        public string ParentId
        {
            get
            {
                return this._parentId;
            }
            set
            {
                this._parentId = value;
            }

        }

        public int ChildCount
        {
            get
            {
                // Reads Children without taking cx.
                return this.Children.Count;
            }
        }

        public void Adopt(IChild orphan)
        {
            // Every adopted child is appended, and adoption order is the order in which
            // doObjectUpdate replays values.
            this.Children.Add((orphan as AScriptedElement));

            if (orphan is ScriptedObject)
            {
                ScriptedObject obj = orphan as ScriptedObject;

                try {
                    cx.Enter();

                    // A ScriptedObject child becomes an object id keyed by its ChildName. A second
                    // child with the same ChildName throws from Dictionary.Add.
                    this._objectProperties.Add(obj.ChildName, new Dictionary<string, APropertyStore>());
                    this._itemIds.Add(obj.ChildName);
                }
                finally { cx.Leave(); }
            }
            
        }
    }
}
