/*
 * Base for scripted elements that register as orphans and later reach their parent through the
 * orphanage by the id held in ParentIdRef. ParentIdRef must be set before Parent is first read,
 * because the lookup uses it. Subclasses share the protected debug flag and property name, which
 * also serves as ChildName and appears in the error log.
 */
using Crestron.SimplSharp;
using System;
using System.Collections.Generic;
using Zenvatix.Ccd.SimplHost.Orphanages;
using midaLio;

namespace Zenvatix.Ccd.SimplHost
{
    public abstract class AScriptedElement : IChild
    {
        public delegate void UpdateDelegate();

        public delegate void UpdateNamedStringDelegate(SimplSharpString name, SimplSharpString newValue);

        public delegate void UpdateNamedUShortDelegate(SimplSharpString name, ushort newValue);

        public delegate void UpdateStringDelegate(SimplSharpString newValue);

        public delegate void UpdateUShortDelegate(ushort newValue);

        protected bool _debugIsOn;
        IParent _cacheParent;
        protected string _propertyName;

        string _parentId;

        protected AScriptedElement()
        {
        }

        public void Debug(ushort debugOn)
        {
            // Any nonzero value turns debugging on; only 0 turns it off.
            _debugIsOn = debugOn > 0;
        }
        
        public string ChildName
        {
            get
            {
                // Stays null until a subclass sets _propertyName.
                return _propertyName;
            }
        }

        protected IParent Parent
        {
            get
            {
                // The lookup result is cached once found; a failed lookup is retried on the next
                // access.
                if (_cacheParent != null)
                {
                    // Once cached, a later change to ParentIdRef no longer changes the parent
                    // returned here.
                    return _cacheParent;
                }

                _cacheParent = OrphanageHolder.Instance.GetParentById(ParentIdRef);

                if (_cacheParent == null)
                {
                    // Since a failed lookup caches nothing, this error is logged again on every
                    // access until the parent is found.
                    JalriNex.LogError("AScriptedElement" , "Parent", "The parent object of '{0}' with Id '{1}' is invalid", _propertyName, ParentIdRef);
                }

                return _cacheParent;
            }
        }

        public string ParentIdRef { get => _parentId; set => _parentId = value; }
        /// <summary>
        /// A scripted element may be adopted only by a scripted endpoint or an object list
        /// property.
        /// </summary>
        public IEnumerable<Type> GoodParents
        {
            get
            {
                var list = new List<Type>();
                list.Add(typeof(ScriptedEndpoint));
                list.Add(typeof(ScriptedObjectListProperty));
                return list;
            }
        }
    }
}
