/*
 * Describes a basic device page: an icon, a title, three section headers, a tile location, and
 * four repeated lists of labels and toggle flags. WriteTo emits the single-valued fields first and
 * then each list in turn. CalculateSize adds up the same entries in the same order, with the same
 * field numbers and flags. MergeFrom does not depend on that order: it switches on each tag's
 * field number, overwriting scalar members and appending to lists. The constructor supplies
 * non-null defaults for every string and list, which the foreach loops need.
 */
using System.Collections.Generic;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    public partial class BasicInfoMessage: MessageBase
    {
        /// <summary>
        /// Field numbers shared by WriteTo and MergeFrom. CalculateSize uses the literals 1 to 10,
        /// which must stay equal to these values.
        /// </summary>
        enum fieldKeys
        {
            ButtonLabels = 1, ValueLabels = 2, Icon = 3, Title = 4, ButtonHeader = 5, ValueHeader = 6,
            ActionHeader = 7, ActionLabels = 8, ValueHasToggles = 9, TileLocation = 10
        }

        public override int MessageFieldKey { get {return 15;} }

        /// <summary>
        /// The code keeps whatever count it is given; the six-slot count in the summary is not
        /// checked anywhere here.
        /// </summary>
        private List<string> m_ButtonLabels;
        /// <summary>
        /// The button labels for the 6 buttons, use empty string to delete one.
        /// </summary>
        public List<string> ButtonLabels
        {
            get { return m_ButtonLabels; }
            set { m_ButtonLabels = value; }
        }
        /// <summary>
        /// As with ButtonLabels, the three-value count is a convention of the summary, not
        /// something this class enforces.
        /// </summary>
        private List<string> m_ValueLabels;
        /// <summary>
        /// The value labels for the 3 values, use empty string to delete one.
        /// </summary>
        public List<string> ValueLabels
        {
            get { return m_ValueLabels; }
            set { m_ValueLabels = value; }
        }
        private List<string> m_ActionLabels;
        /// <summary>
        /// The action labels for the 6 buttons, use empty string to delete one.
        /// </summary>
        public List<string> ActionLabels
        {
            get { return m_ActionLabels; }
            set { m_ActionLabels = value; }
        }
        /// <summary>
        /// Matches ValueLabels only by position. The two are separate repeated fields, and nothing
        /// here keeps their lengths equal.
        /// </summary>
        private List<bool> m_ValueHasToggles;
        /// <summary>
        /// true to add a toggle, for each of the value rows.
        /// </summary>
        public List<bool> ValueHasToggles
        {
            get { return m_ValueHasToggles; }
            set { m_ValueHasToggles = value; }
        }
        private string m_Icon;
        /// <summary>
        /// The icon to use for the page, names are LayoutDesigner icon names.
        /// </summary>
        public string Icon
        {
            get { return m_Icon; }
            set { m_Icon = value; }
        }
        private string m_Title;
        /// <summary>
        /// The title for the device page overlay.
        /// </summary>
        public string Title
        {
            get { return m_Title; }
            set { m_Title = value; }
        }
        private string m_ButtonHeader;
        /// <summary>
        /// The header for button labels.
        /// </summary>
        public string ButtonHeader
        {
            get { return m_ButtonHeader; }
            set { m_ButtonHeader = value; }
        }
        private string m_ActionHeader;
        /// <summary>
        /// The header for action button labels.
        /// </summary>
        public string ActionHeader
        {
            get { return m_ActionHeader; }
            set { m_ActionHeader = value; }
        }
        private string m_ValueHeader;
        /// <summary>
        /// The header for value labels.
        /// </summary>
        public string ValueHeader
        {
            get { return m_ValueHeader; }
            set { m_ValueHeader = value; }
        }
        /// <summary>
        /// Not range-checked; any int is written and read back as it is.
        /// </summary>
        private int m_TileLocation;
        /// <summary>
        /// The location for the control tile (0:at start, 1: at end)
        /// </summary>
        public int TileLocation
        {
            get { return m_TileLocation; }
            set { m_TileLocation = value; }
        }

        public BasicInfoMessage()
        {
            ButtonLabels = new List<string>();
            ValueLabels = new List<string>();
            ValueHasToggles = new List<bool>();
            ActionLabels = new List<string>();
            // This default name stays in place unless field 3 arrives in MergeFrom or the property
            // is assigned.
            Icon = "icGenericDeviceOn";
            Title = string.Empty;
            ButtonHeader = string.Empty;
            ValueHeader = string.Empty;
            ActionHeader = string.Empty;
        }

        /// <summary>
        /// Calculate the encoded size.
        /// </summary>
        /// <returns>The size in number of bytes.</returns>
        public override int CalculateSize()
        {
            // The order here mirrors WriteTo, scalars first and then the lists, which makes it
            // easy to check the two against each other.
            int size = 0;
            size += StringSize(3, Icon, true);
            size += StringSize(4, Title, true);
            size += StringSize(5, ButtonHeader, true);
            size += StringSize(6, ValueHeader, true);
            size += StringSize(7, ActionHeader, true);
            size += Int32Size(10, TileLocation, true);
            // An empty string still counts as an entry. This matters because the summaries use
            // empty strings to clear a slot.
            foreach (var __item in ButtonLabels)
            {
                size += StringSize(1, __item, false);
            }
            foreach (var __item in ValueLabels)
            {
                size += StringSize(2, __item, false);
            }
            foreach (var __item in ValueHasToggles)
            {
                size += BoolSize(9, __item, false);
            }
            foreach (var __item in ActionLabels)
            {
                size += StringSize(8, __item, false);
            }
            return size;
        }

        /// <summary>
        /// Merge from input.
        /// </summary>
        public override void MergeFrom(ProtobufInput input, int length)
        {
            int end = input.MessagePosition + length;
            while (input.MessagePosition < end)
            {
                // For example, tag 80 >> 3 gives 10, TileLocation; tag 72 >> 3 gives 9,
                // ValueHasToggles; and tag 10 >> 3 gives 1, ButtonLabels.
                uint fieldKey = input.ReadTag() >> 3;
                if (fieldKey == 0)
                    break;
                switch (fieldKey)
                {
                    default:
                        input.ConsumeUnknownField();
                        break;
                    // Repeated fields append in arrival order, so the label at position i on the
                    // wire becomes index i in the list. Merging twice into one instance duplicates
                    // entries.
                    case (uint)fieldKeys.ButtonLabels:
                        ButtonLabels.Add(input.ReadString());
                        break;
                    case (uint)fieldKeys.ValueLabels:
                        ValueLabels.Add(input.ReadString());
                        break;
                    case (uint)fieldKeys.Icon:
                        Icon = input.ReadString();
                        break;
                    case (uint)fieldKeys.Title:
                        Title = input.ReadString();
                        break;
                    case (uint)fieldKeys.TileLocation:
                        TileLocation = input.ReadInt32();
                        break;
                    case (uint)fieldKeys.ButtonHeader:
                        ButtonHeader = input.ReadString();
                        break;
                    case (uint)fieldKeys.ValueHeader:
                        ValueHeader = input.ReadString();
                        break;
                    case (uint)fieldKeys.ActionHeader:
                        ActionHeader = input.ReadString();
                        break;
                    case (uint)fieldKeys.ActionLabels:
                        ActionLabels.Add(input.ReadString());
                        break;
                    case (uint)fieldKeys.ValueHasToggles:
                        ValueHasToggles.Add(input.ReadBool());
                        break;
                }
            }
        }

        /// <summary>
        /// Write the object fields to the specified output..
        /// </summary>
        /// <param name="output">The output object</param>
        public override void WriteTo(ProtobufOutput output)
        {
            WriteString(output, (int)fieldKeys.Icon, Icon, true);
            WriteString(output, (int)fieldKeys.Title, Title, true);
            WriteString(output, (int)fieldKeys.ButtonHeader, ButtonHeader, true);
            WriteString(output, (int)fieldKeys.ValueHeader, ValueHeader, true);
            WriteString(output, (int)fieldKeys.ActionHeader, ActionHeader, true);
            WriteInt32(output, (int)fieldKeys.TileLocation, TileLocation, true);
            // Each label goes out as its own field-1 entry in list order, and MergeFrom rebuilds
            // the list in that same order.
            foreach (var item in ButtonLabels)
            {
                WriteString(output, (int)fieldKeys.ButtonLabels, item, false);
            }
            foreach (var item in ValueLabels)
            {
                WriteString(output, (int)fieldKeys.ValueLabels, item, false);
            }
            // One field-9 entry per value row, in the same order as the ValueLabels entries
            // written just above.
            foreach (var item in ValueHasToggles)
            {
                WriteBool(output, (int)fieldKeys.ValueHasToggles, item, false);
            }
            foreach (var item in ActionLabels)
            {
                WriteString(output, (int)fieldKeys.ActionLabels, item, false);
            }
        }
    }
}
