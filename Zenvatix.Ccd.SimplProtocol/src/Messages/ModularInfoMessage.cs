/*
 * Carries a unique id, a tile location, a main layout name, an action flag and a list of nested
 * layout messages. The layouts are encoded as repeated field 2, one nested UiLayoutInfoMessage per
 * list entry, and are decoded by creating one new message per occurrence and appending it to
 * Layouts. CalculateSize and WriteTo walk the same fields with the same flags, though not in
 * field-number order, which MergeFrom does not require.
 */
namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    using global::System;
    using System.Collections.Generic;
    using Zenvatix.ProtobufLight;

    public class ModularInfoMessage : MessageBase
    {
        enum Field
        {
            UniqueId = 1,
            Layouts = 2,
            TileLocation = 3,
            MainLayout = 4,
            ActionEnabled = 5
        }

        uint uniqueId;
        public uint UniqueId
        {
            get { return uniqueId; }
            set { uniqueId = value; }
        }

        int tileLocation;
        public int TileLocation
        {
            get { return tileLocation; }
            set { tileLocation = value; }
        }

        string mainLayout;
        public string MainLayout
        {
            get { return mainLayout; }
            set { mainLayout = value; }
        }

        bool actionEnabled;
        public bool ActionEnabled
        {
            get { return actionEnabled; }
            set { actionEnabled = value; }
        }

        /// <summary>
        /// Must be non-null when sizing or writing, since both loop over it; the constructor starts
        /// it as an empty list.
        /// </summary>
        List<UiLayoutInfoMessage> layouts;
        public List<UiLayoutInfoMessage> Layouts
        {
            get { return layouts; }
            set { layouts = value; }
        }

        public ModularInfoMessage()
        {
            Layouts = new List<UiLayoutInfoMessage>();
        }

        public override int MessageFieldKey
        {
            get { return 43; }
        }

        public override int CalculateSize()
        {
            var size = 0;

            size += UInt32Size(1, UniqueId, false);

            // TileLocation is a signed int32, unlike the uint id, so it goes through the Int32
            // helpers on both sides.
            size += Int32Size(3, TileLocation, false);
            // Unpacked, so an empty MainLayout is still counted and written as field 4 with zero
            // length.
            size += StringSize(4, MainLayout, false);

            foreach (UiLayoutInfoMessage layout in Layouts)
            {
                // Each layout gets its own tag, so two layouts add two tagged entries; a null
                // entry adds nothing, because usePacked is true.
                size += MessageSize(2, layout, true);
            }
            size += BoolSize(5, ActionEnabled, false);
            return size;
        }

        public override void MergeFrom(ProtobufInput input, int length)
        {
            var endPosition = input.MessagePosition + length;
            while (input.MessagePosition < endPosition)
            {
                var field = (Field)(input.ReadTag() >> 3);
                if (field == 0)
                    break;
                switch (field)
                {
                    case Field.UniqueId:
                        UniqueId = input.ReadUInt32();
                        break;
                    case Field.Layouts:
                        // Each occurrence of field 2 is appended rather than assigned, so decoding
                        // into an instance that already has layouts keeps the earlier ones as
                        // well.
                        UiLayoutInfoMessage layout = new UiLayoutInfoMessage();
                        input.ReadMessage(layout);
                        Layouts.Add(layout);
                        break;
                    case Field.TileLocation:
                        TileLocation = input.ReadInt32();
                        break;
                    case Field.MainLayout:
                        MainLayout = input.ReadString();
                        break;
                    case Field.ActionEnabled:
                        ActionEnabled = input.ReadBool();
                        break;
                    default:
                        input.ConsumeUnknownField();
                        break;
                }
            }
        }

        public override void WriteTo(ProtobufOutput output)
        {
            this.WriteUInt32(output, 1, this.UniqueId, false);

            this.WriteInt32(output, 3, this.TileLocation, false);
            this.WriteString(output, 4, this.MainLayout, false);

            foreach (UiLayoutInfoMessage layout in this.Layouts)
            {
                // Uses the same true flag as CalculateSize, so null entries are skipped in both
                // and the counted size matches the written bytes.
                this.WriteMessage(output, 2, layout, true);
            }

            // ActionEnabled is always written, even when false, because the bool passed in is
            // never null.
            this.WriteBool(output, 5, this.ActionEnabled, false);
        }
    }
}
