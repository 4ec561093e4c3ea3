/*
 * Creates a scene manager through a SceneManagerEndpoint from two configured parameters, a unique
 * id and a friendly name. LogosSimplSharpInitialize builds the endpoint and LogosSplusInitialize
 * registers the parameters. FunctionMain reads both, so it depends on those two having run first.
 */
using System;
using Crestron.Logos.SplusObjects;
using Zenvatix.Ccd.SimplHomeHost.Endpoints.Scene;


namespace UserModule_SIMPL_HOME_SCENE_MANAGER_V4_06
{
    public partial class UserModuleClass_SIMPL_HOME_SCENE_MANAGER_V4_06 : SplusObject
    {
        /// <summary>
        /// Keys under which the two parameters are added to m_ParameterList.
        /// </summary>
        private const uint UNIQUEID__Parameter__ = 10;
        private const uint FRIENDLYNAME__Parameter__ = 11;

        private UShortParameter UNIQUEID;
        private StringParameter FRIENDLYNAME;

        SceneManagerEndpoint G_EP;

        private SplusNVRAM _SplusNVRAM;

        public UserModuleClass_SIMPL_HOME_SCENE_MANAGER_V4_06(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType)
            : base(InstanceName, ReferenceID, nEncodingType)
        {
        }

        public override object FunctionMain(object __obj__)
        {
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                __context__.SourceCodeLine = 83;
                // The friendly name is converted to a .NET string, and the version is passed as
                // the fixed text "4.06".
                G_EP.CreateSceneManager(UNIQUEID.Value, "4.06", ((CrestronString)FRIENDLYNAME).ToSimplSharpString(), 0);
            }
            catch (Exception e)
            {
                // Any exception, including one from a null endpoint or parameter, goes to
                // ObjectCatchHandler instead of escaping, and ObjectFinallyHandler runs on every
                // path.
                ObjectCatchHandler(e);
            }
            finally
            {
                ObjectFinallyHandler();
            }
            return __obj__;
        }

        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM(this);
            UNIQUEID = new UShortParameter(UNIQUEID__Parameter__, this);
            m_ParameterList.Add(UNIQUEID__Parameter__, UNIQUEID);

            FRIENDLYNAME = new StringParameter(FRIENDLYNAME__Parameter__, this);
            m_ParameterList.Add(FRIENDLYNAME__Parameter__, FRIENDLYNAME);

            // The attribute list is filled before the structure is assigned to NVRAM.
            _SplusNVRAM.PopulateCustomAttributeList(true);

            NVRAM = _SplusNVRAM;
        }


        public override void LogosSimplSharpInitialize()
        {
            G_EP = new SceneManagerEndpoint();
        }


    }
}
