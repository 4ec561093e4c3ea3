/*
 * Base for button components. It matches AUiComponent except that GoodParents also accepts a
 * UiButtonGroup, so buttons can sit in a layout, a button group or a control group.
 */
using Crestron.SimplSharp;
using System;
using System.Collections.Generic;
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplProtocol.Messages;

namespace Zenvatix.Ccd.SimplHost
{
    public abstract class AUiComponentButton : AUiComponent
    {
        protected AUiComponentButton()
        {
        }

        public override IEnumerable<Type> GoodParents
        {
            get
            {
                var list = new List<Type>();
                list.Add(typeof(UiLayout));
                list.Add(typeof(UiButtonGroup));
                list.Add(typeof(UiControlGroup));
                return list;
            }
        }
    }
}
