/*
 * Owns the scenes of one scene-manager endpoint and carries activation between them and the host.
 * CreateSceneManager initialises the endpoint first, so UniqueId, and with it ParentId, is set
 * before the manager is offered to OrphanageHolder. Adopted scenes are kept in Scenes, keyed by
 * name. Outgoing changes go through SetSceneIsActive to the host's SendStringValue. Incoming
 * string updates carry the scene name as the value and ActivateScene or DeactivateScene as the
 * index.
 */
using Crestron.SimplSharp;
using System.Collections.Generic;
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplHost;
using Zenvatix.Ccd.SimplHost.Orphanages;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplProtocol.Enums.Message_Constants;
using Zenvatix.Ccd.SimplProtocol.Messages;
using midaLio;

namespace Zenvatix.Ccd.SimplHomeHost.Endpoints.Scene
{
    public class SceneManagerEndpoint : AEndpoint, IParent, IStringUpdateable
    {
        /// <summary>
        /// Keyed by scene name with the default, case-sensitive comparer, so each name can appear
        /// only once per manager.
        /// </summary>
        public Dictionary<string, Scene> Scenes = new Dictionary<string, Scene>();

        public SceneManagerEndpoint()
        {
        }

        internal override EndpointType GetEndpointType()
        {
            return EndpointType.SceneManager;
        }

        internal override bool IsManager()
        {
            return true;
        }

        public void CreateSceneManager(ushort uniqueId, SimplSharpString verNumber, SimplSharpString friendlyName, ushort instId)
        {
            Initialise(uniqueId, verNumber, friendlyName, instId);
            OrphanageHolder.Instance.Register(this);
        }

        /// <summary>
        /// Names not in Scenes send nothing; for a known name such as "Movie" with isActive true,
        /// the host receives ActivateScene and "Movie" under this InstanceId and UniqueId.
        /// </summary>
        public void SetSceneIsActive(string sceneName, bool isActive)
        {
            if (Scenes.ContainsKey(sceneName))
            {
                uint act = isActive ? (uint)SceneConstants.ActivateScene : (uint)SceneConstants.DeactivateScene;

                EndpointRegistry.GetHost().SendStringValue(InstanceId, UniqueId, act, sceneName);
            }
        }

        #region IParent implementation
        public string ParentId
        {
            get
            {
                return UniqueId.ToString();
            }
        }

        public int ChildCount
        {
            get
            {
                return Scenes.Count;
            }
        }

        /// <summary>
        /// ConnectManager runs before the duplicate check, so a scene rejected for a repeated name
        /// still reports through this manager, which then matches the first scene of that name.
        /// </summary>
        public void Adopt(IChild orphan)
        {
            var s = orphan as Scene;

            // Connect it back to this parent.
            s.ConnectManager(this);

            if (Scenes.ContainsKey(s.GetSceneName()))
            {
                JalriNex.LogWarn("SceneManagerEndpoint", "Adopt", "Scene Manager {0} already has a scene with name {1}", UniqueId, s.GetSceneName());
                return;
            }

            Scenes.Add(s.GetSceneName(), s);
        } 
        #endregion

        /// <summary>
        /// Unknown scene names, and index values other than the two scene commands, are ignored.
        /// </summary>
        public void UpdateStringValue(uint index, string value)
        {
            if (!Scenes.TryGetValue(value, out Scene s))
            {
                return;
            }

            switch ((SceneConstants)index)
            {
                case SceneConstants.ActivateScene:
                    s.InvokeActivate();
                    break;
                case SceneConstants.DeactivateScene:
                    s.InvokeDeactivate();
                    break;
            }
        }
    }
}
