/*
 * Represents one named scene that SIMPL+ registers and that a SceneManagerEndpoint later adopts.
 * RegisterScene records the parent's unique id as text, along with the name and type, then hands
 * the scene to OrphanageHolder. Once SceneManagerEndpoint.Adopt runs, the manager stores the scene
 * under its name and calls ConnectManager. Traffic runs both ways: SetAsActivated and
 * SetAsDeactivated report a local change out through the manager, while the manager's
 * UpdateStringValue calls InvokeActivate or InvokeDeactivate to fire the SIMPL+ callbacks.
 */
using Crestron.SimplSharp;
using System;
using System.Collections.Generic;
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplHost;
using Zenvatix.Ccd.SimplHost.Orphanages;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplProtocol.Messages;
using Zenvatix.Ccd.SimplProtocol.Enums.Message_Constants;
using midaLio;

namespace Zenvatix.Ccd.SimplHomeHost.Endpoints.Scene
{    
    public class Scene : IChild
    {
        private SceneManagerEndpoint _manager;
        private string _scName;
        private SceneType _scType;
        private bool _scActivated;
        private string _parentId;

        public Scene()
        {            
        }

        public SPlusEmptyDelegate Activate { get; set; }

        public SPlusEmptyDelegate Deactivate { get; set; }

        /// <summary>
        /// The name and type are set before Register, so they are in place whenever Adopt reads
        /// them; parentUniqueId becomes text such as "12", the same form
        /// SceneManagerEndpoint.ParentId produces from its UniqueId.
        /// </summary>
        public void RegisterScene(SimplSharpString sceneName, ushort sceneType, ushort parentUniqueId)
        {
            ParentIdRef = parentUniqueId.ToString();
            SetSceneName(sceneName.ToString());
            SetSceneType((SceneType)sceneType);
            OrphanageHolder.Instance.Register(this);
        }

        public void ConnectManager(SceneManagerEndpoint manager)
        {
            _manager = manager;
        }

        public void SetAsActivated()
        {
            SetActive(true);
           // _manager is set only by Adopt; before adoption only the local flag is kept.
           var manager = _manager;
           if (manager != null)
           {
               manager.SetSceneIsActive(GetSceneName(), true);
           }
        }

        /// <summary>
        /// Mirrors SetAsActivated: the local flag changes even with no manager connected, and the
        /// manager only sends when it holds this name.
        /// </summary>
        public void SetAsDeactivated()
        {
            SetActive(false);
            var manager = _manager;
            if (manager != null)
            {
                manager.SetSceneIsActive(GetSceneName(), false);
            }
        }

        /// <summary>
        /// Called by SceneManagerEndpoint.UpdateStringValue when the host asks for this scene; the
        /// delegate is read once, so the null check and the call use the same reference.
        /// </summary>
        internal void InvokeActivate()
        {
            var f = Activate;
            if (f != null)
            {
                f();
            }
        }

        internal void InvokeDeactivate()
        {
            var f = Deactivate;
            if (f != null)
            {
                f();
            }
        }

        internal string GetSceneName() { return _scName; }
        internal void SetSceneName(string value) { _scName = value; }
        internal SceneType GetSceneType() { return _scType; }
        internal void SetSceneType(SceneType value) { _scType = value; }
        internal bool IsActive() { return _scActivated; }
        internal void SetActive(bool value) { _scActivated = value; }

        public string ParentIdRef { get => _parentId; set => _parentId = value; }
        /// <summary>
        /// A new list is built on each read, and only SceneManagerEndpoint is accepted as a parent.
        /// </summary>
        public IEnumerable<Type> GoodParents
        {
            get
            {
                var list = new List<Type>();
                list.Add(typeof(SceneManagerEndpoint));
                return list;
            }
        }
    }
}
