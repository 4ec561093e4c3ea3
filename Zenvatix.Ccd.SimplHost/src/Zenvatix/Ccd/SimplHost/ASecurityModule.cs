/*
 * Base for security children whose parent is a SecurityEndpoint. RegisterSecurityModule keeps the
 * parent's security id both as the SecID number and as its decimal text in ParentIdRef. Subclasses
 * may widen GoodParents.
 */
using Crestron.SimplSharp;
using System;
using System.Collections.Generic;
using Zenvatix.Ccd.SimplHost.Orphanages;

namespace Zenvatix.Ccd.SimplHost
{
    public abstract class ASecurityModule : IChild
    {
        int _parentSecId;
        string _parentId;

        protected ASecurityModule()
        {
        }

        public void RegisterSecurityModule(ushort secId)
        {
            _parentSecId = secId;
            ParentIdRef = secId.ToString();
        }

        public int SecID
        {
            get { return _parentSecId; }
        }

        public string ParentIdRef { get => _parentId; set => _parentId = value; }
        public virtual IEnumerable<Type> GoodParents
        {
            get
            {
                var list = new List<Type>();
                list.Add(typeof(SecurityEndpoint));
                return list;
            }
        }
    }
}
