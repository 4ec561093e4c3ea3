using System;
using System.Collections.Generic;
using System.Linq;
using Crestron.SimplSharp;

namespace Zenvatix.Ccd.SimplHost.Orphanages
{
    /// <summary>
    /// Used to manage adoption between Parent & Child classes
    /// </summary>
    public class Orphanage
    {
        /// <summary>
        /// Parents and orphans have separate locks. Whenever both are taken, pLock is taken before
        /// cLock, and keeping that order avoids deadlock.
        /// </summary>
        List<IParent> registeredParents = new List<IParent>();
        List<IChild> orphans = new List<IChild>();

        CCriticalSection pLock = new CCriticalSection();
        CCriticalSection cLock = new CCriticalSection();

        #region Constructor

        public Orphanage()
        {}
        #endregion
        #region Public Interface

        /// <summary>
        /// Gets the number of Parents that have been registered with the Orphanage
        /// </summary>
        public Int32 ParentCount
        {
            get
            {
                try
                {
                    pLock.Enter();
                    return registeredParents.Count;
                }
                finally
                {
                    pLock.Leave();
                }
            }
        }

        /// <summary>
        /// Gets the number of Children without parents
        /// </summary>
        public Int32 OrphanCount
        {
            get
            {
                try
                {
                    cLock.Enter();
                    return orphans.Count;
                }
                finally
                {
                    cLock.Leave();
                }
            }
        }

        /// <summary>
        /// Finds a parent identified by Id
        /// </summary>
        /// <param name="parentId">The Id of the required parent</param>
        /// <returns>The relevant parent instance or null</returns>
        public IParent GetParentById(String parentId)
        {
            try
            {
                pLock.Enter();
                return registeredParents.Find(f => f.ParentId == parentId);
            }
            finally
            {
                pLock.Leave();
            }
        }
        #endregion

        #region  Legacy Support

        /// <summary>
        /// Gets a list of the registered parents
        /// </summary>
        internal IEnumerable<IParent> GetParents()
        {
            try
            {
                pLock.Enter();

                // Returns a copy so callers can iterate outside the lock.
                return new List<IParent>(registeredParents);
            }
            finally
            {
                pLock.Leave();
            }
        }

        /// <summary>
        /// Gets a list of the children without parents
        /// </summary>
        internal IEnumerable<IChild> GetOrphans()
        {
            try
            {
                cLock.Enter();

                return new List<IChild>(orphans);
            }
            finally
            {
                cLock.Leave();
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Interface to the singleton. Insures that the orphanage only registers objects
        /// that can be Children or Parents.
        /// </summary>
        /// <param name="thing">Expected is mostly an IParent but it CAN be an IChild</param>
        /// <exception cref="ArgumentException">Thrown if the object to be registered is already known to the
        /// manager</exception>
        public void Register(object thing)
        {
            // An object that is both parent and child may not point to itself, or it would adopt
            // itself.
            if(thing is IParent && thing is IChild)
            {
                IParent parent = thing as IParent;
                IChild child = thing as IChild;

                if(parent.ParentId == child.ParentIdRef)
                {
                    throw new ArgumentException(String.Format("" +
                        "A child cannot be it's own parent! {0} (Id = '{1}')", 
                        thing.GetType().Name,
                        parent.ParentId));
                }
            }

            bool anyRegistrations = false;
            if(thing is IParent)
            {
                anyRegistrations = true;
                // An object that is both parent and child is registered in both roles, first as a
                // parent.
                Register(thing as IParent);
            }

            if(thing is IChild)
            {
                anyRegistrations = true;
                Register(thing as IChild);
            }

            // Objects that are neither role are rejected with an exception.
            if(anyRegistrations == false)
            {
                throw new ArgumentException(
                    String.Format("The orphange can't accept {0}",
                                   thing.GetType().Name));
            }
        }
        #endregion

        #region Private Methods
        private void Register(IParent thing)
        {
            try
            {
                pLock.Enter();

                // A parent registered twice throws. The check uses List.Contains, so it relies on
                // the parent's equality.
                if(registeredParents.Contains(thing))
                {
                    // If the fundamental contract of IParent is being broken then kill it.
                    throw new ArgumentException("The parent has already been registered");
                }

                registeredParents.Add(thing);
                // Runs while pLock is still held, so no child can register between adding the
                // parent and collecting its orphans.
                LookForOrphans(thing);
            }
            finally
            {
                pLock.Leave();
            }
        }

        /// <summary>
        /// Attempt to adopt Children without parents
        /// </summary>
        /// <param name="parent">The Parent prospective</param>
        private void LookForOrphans(IParent parent)
        {
            IChild orphan = null;

            try{
                cLock.Enter();

                do
                {
                    // Repeats until nothing matches, because Find returns only the first orphan
                    // and one parent may have many children.
                    orphan = orphans.Find(f => f.ParentIdRef == parent.ParentId);

                    if(orphan != null)
                    {
                        // If Associate throws, the orphan is not removed and the exception leaves
                        // the loop.
                        Associate(parent, orphan);
                        orphans.Remove(orphan);
                    }
                }
                while(orphan != null);
            }
            finally
            {
                cLock.Leave();
            }
        }

        private void Register(IChild thing)
        {
            try
            {
                pLock.Enter();

                // pLock is held for the whole call, so a parent cannot register between this
                // lookup and adding the orphan.
                IParent parent = registeredParents.Find(f => f.ParentId == thing.ParentIdRef);
                if(parent != null)
                {
                    Associate(parent, thing);
                }
                else
                {
                    try
                    {
                        cLock.Enter();

                        // A duplicate child throws only while it is still an orphan; once adopted
                        // it is not tracked here.
                        if(!orphans.Contains(thing))
                        {
                            orphans.Add(thing);
                        }
                        else
                        {
                            throw new ArgumentException("The child has already been registered");
                        }
                    }
                    finally
                    {
                        cLock.Leave();
                    }
                }
            }
            finally
            {
                pLock.Leave();
            }
        }

        /// <summary>
        /// Used to wipe all the registered components during a cloud sync.
        /// </summary>
        public void ClearRegisters()
        {
            // Each list is cleared under its own lock, one after the other, so another thread can
            // see parents cleared while orphans remain.
            try
            {
                pLock.Enter();
                registeredParents.Clear();
            }
            finally
            {
                pLock.Leave();
            }

            try
            {
                cLock.Enter();
                orphans.Clear();
            }
            finally
            {
                cLock.Leave();
            }
        }

        private void Associate(IParent parent, IChild child)
        {
            IEnumerable<Type> goodParents = child.GoodParents;

            foreach(Type t in goodParents)
            {
                // Needs an exact type match, so a subclass of a listed type is not accepted.
                if(parent.GetType() == t)
                {
                    parent.Adopt(child);
                    return;
                }
            }

            // If we don't find a compatible parent-child relationship then the object graph is messed up
            // and the controller is non-operational.
            throw new ArgumentException(
                String.Format("Orphan {0} won't accept parent {1}",
                child.GetType().Name,
                parent.GetType().Name));
        }
        #endregion
    }
}
