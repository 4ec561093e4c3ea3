/*
 * Encodes and decodes a keypad tile description as protobuf-style fields. CalculateSize predicts
 * the byte count, WriteTo emits the same fields, and MergeFrom reads them back into the
 * properties. The field numbers written as literals in CalculateSize and WriteTo must match the
 * Field enum that MergeFrom uses. Strings are sent only when non-empty, while the two int and two
 * bool fields are always sent, and each button label goes out as its own repeated field.
 */
namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    using global::System;
    using System.Collections.Generic;
    using Zenvatix.ProtobufLight;

    /// <summary>
    /// Describes a keypad tile: its labels, icons, title, status, d-pad settings and a repeated
    /// list of button labels. It is sent under wrapper field key 31.
    /// </summary>
    public class KeypadInfoMessage : MessageBase
    {
        /// <summary>
        /// Only decoding uses this enum. CalculateSize and WriteTo hard-code the same numbers, so
        /// renumbering a field means changing all three methods together.
        /// </summary>
        enum Field
        {
            ButtonLabel = 1,
            TileLocation = 2,
            DpadConfig = 3,
            DpadSelect = 4,
            Icon = 5,
            Title = 6,
            BackEnabled = 7,
            KeypadLabelOne = 8,
            KeypadLabelTwo = 9,
            Status = 10,
            SecIcon = 11
        }

        /// <summary>
        /// Each entry becomes its own field-1 occurrence. Empty entries are skipped by both size
        /// and write, so a list of "A", "", "B" decodes on the other side as just "A" and "B".
        /// </summary>
        List<string> buttonLabels;
        public List<string> ButtonLabels
        {
            get { return buttonLabels; }
            set { buttonLabels = value; }
        }

        string keypadLabelOne;
        public string KeypadLabelOne
        {
            get { return keypadLabelOne; }
            set { keypadLabelOne = value; }
        }

        string keypadLabelTwo;
        public string KeypadLabelTwo
        {
            get { return keypadLabelTwo; }
            set { keypadLabelTwo = value; }
        }

        string title;
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        string icon;
        public string Icon
        {
            get { return icon; }
            set { icon = value; }
        }

        string secIcon;
        public string SecIcon
        {
            get { return secIcon; }
            set { secIcon = value; }
        }

        string status;
        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        int tileLocation;
        public int TileLocation
        {
            get { return tileLocation; }
            set { tileLocation = value; }
        }

        int dpadConfig;
        public int DpadConfig
        {
            get { return dpadConfig; }
            set { dpadConfig = value; }
        }

        bool dpadSelect;
        public bool DpadSelect
        {
            get { return dpadSelect; }
            set { dpadSelect = value; }
        }

        bool backEnabled;
        public bool BackEnabled
        {
            get { return backEnabled; }
            set { backEnabled = value; }
        }

        /// <summary>
        /// Strings start empty rather than null, and empty strings are never written. A new message
        /// therefore encodes only its integer and bool fields.
        /// </summary>
        public KeypadInfoMessage()
        {
            ButtonLabels = new List<string>();
            KeypadLabelOne = string.Empty;
            KeypadLabelTwo = string.Empty;
            Icon = string.Empty;
            SecIcon = string.Empty;
            Status = string.Empty;
            Title = string.Empty;
        }

        public override int MessageFieldKey
        {
            get { return 31; }
        }

        public override int CalculateSize()
        {
            // The total covers only the content, and BuildPacket adds the length prefix. A default
            // message with Title "Hi" counts 8 bytes for the four always-present int and bool
            // fields plus 4 for the title (tag, length and two characters), giving 12.
            var size = 0;

            // add the string labels
            size += StringSize(5, this.Icon, true);
            size += StringSize(11, this.SecIcon, true);
            size += StringSize(10, this.Status, true);
            size += StringSize(8, this.KeypadLabelOne, true);
            size += StringSize(9, this.KeypadLabelTwo, true);
            size += StringSize(6, this.Title, true);

            // int32 labels
            size += Int32Size(2, this.TileLocation, true);
            size += Int32Size(3, this.DpadConfig, true);

            // add the bool labels
            size += BoolSize(4, this.DpadSelect, true);
            size += BoolSize(7, this.BackEnabled, true);

            // finally, add the button labels
            foreach(string label in ButtonLabels)
            {
                size += StringSize(1, label, true);
            }

            return size;
        }

        public override void MergeFrom(ProtobufInput input, int length)
        {
            // Reading stops at the start position plus length, so only this message's bytes are
            // consumed even when more data follows in the input.
            var endPosition = input.MessagePosition + length;
            while (input.MessagePosition < endPosition)
            {
                var field = (Field)(input.ReadTag() >> 3);
                // A zero field number ends the loop at once, even if the position has not yet
                // reached endPosition.
                if (field == 0)
                    break;
                switch (field)
                {
                    // Each scalar case overwrites its property, so when a field repeats in the
                    // input the last value wins. Fields absent from the input keep whatever the
                    // instance already held.
                    case Field.Icon:
                        Icon = input.ReadString();
                        break;
                    case Field.SecIcon:
                        SecIcon = input.ReadString();
                        break;
                    case Field.Status:
                        Status = input.ReadString();
                        break;
                    case Field.Title:
                        Title = input.ReadString();
                        break;
                    case Field.KeypadLabelOne:
                        KeypadLabelOne = input.ReadString();
                        break;
                    case Field.KeypadLabelTwo:
                        KeypadLabelTwo = input.ReadString();
                        break;
                    case Field.TileLocation:
                        TileLocation = input.ReadInt32();
                        break;
                    case Field.DpadConfig:
                        DpadConfig = input.ReadInt32();
                        break;
                    case Field.DpadSelect:
                        DpadSelect = input.ReadBool();
                        break;
                    case Field.BackEnabled:
                        BackEnabled = input.ReadBool();
                        break;
                    case Field.ButtonLabel:
                        // Labels are appended, never replaced. Merging into an instance that
                        // already holds labels adds to them, and field order in the input sets the
                        // list order.
                        ButtonLabels.Add(input.ReadString());
                        break;
                    default:
                        // Field numbers not listed in Field are skipped over, so the loop can
                        // carry on to the next tag.
                        input.ConsumeUnknownField();
                        break;
                }
            }
        }

        /// <summary>
        /// The write order differs from CalculateSize. This is harmless because only the summed
        /// size has to match the bytes written.
        /// </summary>
        public override void WriteTo(ProtobufOutput output)
        {
            this.WriteString(output, 5, Icon, true);
            this.WriteString(output, 11, SecIcon, true);
            this.WriteString(output, 10, Status, true);
            this.WriteString(output, 6, Title, true);
            this.WriteString(output, 8, KeypadLabelOne, true);
            this.WriteString(output, 9, KeypadLabelTwo, true);
            // These four fields are written unconditionally, matching CalculateSize. A reader
            // therefore always sees explicit values for them, including 0 and false.
            this.WriteInt32(output, 2, TileLocation, true);
            this.WriteInt32(output, 3, DpadConfig, true);
            this.WriteBool(output, 4, DpadSelect, true);
            this.WriteBool(output, 7, BackEnabled, true);
            // This loop uses the backing field. Setting ButtonLabels to null makes both this loop
            // and CalculateSize throw.
            foreach(string label in buttonLabels)
            {
                this.WriteString(output, 1, label, true);
            }
        }

    }
}
