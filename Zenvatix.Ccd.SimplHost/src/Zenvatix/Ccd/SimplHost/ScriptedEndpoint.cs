/*
 * An endpoint whose children are scripted elements; it routes the host's named updates and
 * commands to them. Children join through Adopt, which rejects duplicate names. The UI definition
 * and translation text come from ScriptCache. Named binary, integer and string updates resolve
 * their targets through GetChildrenByName. A plain name matches top-level children. A
 * list@object@property name is resolved inside a ScriptedObjectListProperty. A matched child with
 * the matching updater interface gets the value directly. A ScriptedObject child gets it together
 * with the third segment of the name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHome.Common;
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplHost.Orphanages;
using Zenvatix.Ccd.SimplProtocol.Enums;
using midaLio;

namespace Zenvatix.Ccd.SimplHost
{
    public class ScriptedEndpoint : AEndpoint, IParent, INamedBinaryUpdateable, INamedIntegerUpdateable, INamedStringUpdateable, INamedCommandTriggerable
    {
        /// <summary>
        /// Names stay unique only for children added through Adopt.
        /// </summary>
        public List<AScriptedElement> Children = new List<AScriptedElement>();
        private string _uiDef;
        internal override EndpointType GetEndpointType() { return EndpointType.Scripted; }
        /// <summary>
        /// This controls only this class's LogDebugIf calls; each element has its own _debugIsOn.
        /// </summary>
        private bool _debugIsOn;
        public string UiDefinition { get { return _uiDef; } }
        private string _translationXml;
        public string Translation { get { return _translationXml; } }

        /// <summary>
        /// This hands the endpoint to OrphanageHolder, the same holder each scripted element
        /// registers with in its Initialise.
        /// </summary>
        public void Register()
        {
            OrphanageHolder.Instance.Register(this);
        }

        #region SIMPL Calls

        public void LoadUiDefinition(SimplSharpString filePath)
        {
            // The stored definition is whatever ScriptCache returns for the path, and it replaces
            // any earlier one.
            _uiDef = ScriptCache.GetScript(filePath.ToString());
        }

        public void LoadTranslation(SimplSharpString filePath)
        {
            _translationXml = ScriptCache.GetScript(filePath.ToString());
        }

        public void Debug(ushort isOn)
        {
            // Any nonzero value turns debug logging on.
            _debugIsOn = (isOn > 0);
        }
        #endregion

        #region INamedBinaryUpdatable

        public void UpdateNamedBinaryState(string name, bool state)
        {
            List<AScriptedElement> lst = GetChildrenByName(name);
            foreach (AScriptedElement child in lst)
            {
                // The updater interface is checked first, so a child that is also a ScriptedObject
                // takes only that path.
                if (child is IBinaryUpdater)
                {
                    (child as IBinaryUpdater).DoBinaryUpdate(state);
                }
                else
                    if (child is ScriptedObject)
                    {
                        (child as ScriptedObject).DoBinaryUpdate(GetObjectNameFromString(name), state);
                    }
            }
        }

        #endregion

        #region IIntegerUpdateable

        public void UpdateNamedIntegerValue(string name, uint value)
        {
            List<AScriptedElement> lst = GetChildrenByName(name);
            foreach (AScriptedElement child in lst)
            {
                // A ScriptedObject receives the value cast to ushort, so 70000 arrives as 4464.
                if (child is IIntegerUpdater)
                {
                    (child as IIntegerUpdater).DoIntegerUpdate(value);
                }
                else
                    if (child is ScriptedObject)
                    {
                        (child as ScriptedObject).DoIntegerUpdate(GetObjectNameFromString(name), (ushort)value);
                    }
            }
        }

        #endregion

        #region IStringUpdateable

        public void UpdateNamedStringValue(string name, string value)
        {
            List<AScriptedElement> lst = GetChildrenByName(name);
            foreach (AScriptedElement child in lst)
            {
                if (child is IStringUpdater)
                {
                    (child as IStringUpdater).DoStringUpdate(value);
                }
                else
                    if (child is ScriptedObject)
                    {
                        (child as ScriptedObject).DoStringUpdate(GetObjectNameFromString(name), value);
                    }
            }
        }

        #endregion

        #region INamedCommandTriggerable Members

        public void TriggerNamedCommand(string cmdName, List<string> paramList)
        {
            // A child with this name that is not a ScriptedCommand yields null, and nothing fires.
            ScriptedCommand child = GetChildByName(cmdName) as ScriptedCommand;
            if (child != null)
            {
                // Only the first parameter is used. A null or empty list sets an empty argument,
                // so no earlier argument lingers. The argument is set before FireTrigger so the
                // callback can read Argument.
                if (paramList == null || paramList.Count == 0)
                    child.CommandArgument = string.Empty;
                else
                    child.CommandArgument = paramList[0];

                child.FireTrigger();
            }
        }

        #endregion

        private AScriptedElement GetChildByName(string value)
        {
            // Names match exactly, case included, and only the first match is returned.
            AScriptedElement child = Children.Find(f => f.ChildName == value);
            if (child == null)
                JalriNex.LogDebugIf(_debugIsOn, "SCRPEP", "GetChildByName", "CrestronHome is requesting a child element '{0}' that doesn't exist - check case?", value);
            return child;
        }

        private bool IsStringTiedToObject(string name)
        {
            // Any @ in the name marks it as a list key.
            return name.Contains("@");
        }

        private string GetObjectNameFromString(string name)
        {
            string[] elements = name.Split('@');
            // Returns the third segment: List@7@Level gives Level.
            return elements[2];
        }

        private List<AScriptedElement> GetChildrenByName(string value)
        {
            List<AScriptedElement> lst = new List<AScriptedElement>();

            if (IsStringTiedToObject(value))
            {
                string[] elements = value.Split('@');
                ScriptedObjectListProperty opl = GetChildByName(elements[0]) as ScriptedObjectListProperty;
                if (opl != null)
                {
                    // The property child is found only when the object id in the key equals the
                    // list's current ObjectId: with ObjectId 7, List@7@Level matches and
                    // List@8@Level does not.
                    if (opl.ObjectId == elements[1])
                    {
                        AScriptedElement child = opl.Children.Find(f => f.ChildName == elements[2]);
                        if (child != null)
                            lst.Add(child);
                        else
                            JalriNex.LogDebugIf(_debugIsOn, "SCRPEP", "GetChildrenByName", "CrestronHome is requesting a list object property '{0}' that doesn't exist - check case?", elements[2]);
                    }
                    // Separately, a ScriptedObject child named after the second segment is added,
                    // so both it and a matching property can receive the same update.
                    ScriptedObject so = opl.Children.Find(f => f.ChildName == elements[1]) as ScriptedObject;
                    if (so != null)
                        lst.Add(so);
                }
                else
                    JalriNex.LogDebugIf(_debugIsOn, "SCRPEP", "GetChildrenByName", "CrestronHome is requesting a list property '{0}' that doesn't exist - check case?", elements[0]);
            }
            else
            {
                // FindAll returns every same-named child, and an empty list rather than null when
                // none match.
                lst = Children.FindAll(f => f.ChildName == value);
                if (lst == null || lst.Count == 0)
                    JalriNex.LogDebugIf(_debugIsOn, "SCRPEP", "GetChildrenByName", "CrestronHome is requesting a child element '{0}' that doesn't exist - check case?", value);
            }
            return lst;
        }


        #region IParent Members

        public string ParentId
        {
            // The parent id is this endpoint's UniqueId as a string.
            get { return UniqueId.ToString(); }
        }

        public int ChildCount
        {
            get { return Children.Count; }
        }

        public void Adopt(IChild orphan)
        {
            // An orphan that is not an AScriptedElement is logged as an error and not added.
            AScriptedElement ase = orphan as AScriptedElement;
            if (ase != null)
            {
                // The first child with a given name wins; later duplicates are logged and dropped.
                AScriptedElement found = Children.Find(f => f.ChildName == ase.ChildName);
                if (found == null)
                    Children.Add(orphan as AScriptedElement);
                else
                    JalriNex.LogError("SCRPEP", "Adopt", "The child element '{0}' for parent '{1}' already exists and will NOT be added.", ase.ChildName, ParentId);
            }
            else
                JalriNex.LogError("SCRPEP", "Adopt", "The child element for parent '{0}' is of the wrong type: {1}", ParentId, orphan.GetType().Name);

        }


        #endregion
    }
}
