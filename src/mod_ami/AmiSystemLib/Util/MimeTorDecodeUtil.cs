using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AmiSystemLib.Model;

namespace AmiSystemLib.Util
{
    public enum MimeTorFieldKind
    {
        Number,
        Text,
        Time,
        Values,
        Events
    }

    /// <summary>
    /// One entry of a meter's tag table: what the tag holds, its OBIS code and its name.
    /// </summary>
    public class MimeTorTag
    {
        public MimeTorTag(byte tagId, MimeTorFieldKind kind, string fieldCode, string name)
        {
            TagId = tagId;
            Kind = kind;
            FieldCode = fieldCode;
            Name = name;
        }

        public byte TagId { get; }
        public MimeTorFieldKind Kind { get; }
        public string FieldCode { get; }
        public string Name { get; }
    }

    /// <summary>
    /// Decodes a MimeTor message body (the checksum removed) with one meter type's tag table.
    /// A value body is fields back to back: tag (1 byte), length (1 byte), value (length bytes).
    /// A load-profile body is records back to back: length (1 byte), then that many bytes of fields.
    /// A field or record that runs past the end stops the decoding.
    /// </summary>
    public class MimeTorDecodeUtil
    {
        private readonly Dictionary<byte, MimeTorTag> tags;

        public MimeTorDecodeUtil(params MimeTorTag[] tagTable)
        {
            tags = tagTable.ToDictionary(t => t.TagId);
        }

        public List<DataField> DataValueList(MessageBase message)
        {
            return DecodeFields(message.Data, 0, message.Data.Length);
        }

        public LoadProfilePacket GetLoadProfileList(MessageBase message)
        {
            var packet = new LoadProfilePacket();
            byte[] data = message.Data;
            for (int pos = 0; pos < data.Length && pos + 1 + data[pos] <= data.Length; pos += 1 + data[pos])
            {
                packet.LoadProfileList.Add(DecodeFields(data, pos + 1, pos + 1 + data[pos]));
            }
            return packet;
        }

        private List<DataField> DecodeFields(byte[] data, int start, int end)
        {
            var fields = new List<DataField>();
            for (int pos = start; pos + 2 <= end && pos + 2 + data[pos + 1] <= end; pos += 2 + data[pos + 1])
            {
                var value = new byte[data[pos + 1]];
                Array.Copy(data, pos + 2, value, 0, value.Length);
                fields.Add(DecodeField(data[pos], value));
            }
            return fields;
        }

        private DataField DecodeField(byte tagId, byte[] value)
        {
            MimeTorTag tag;
            if (!tags.TryGetValue(tagId, out tag))
                return new DataField { TagId = tagId, FieldCode = string.Empty, Name = "Unknown", Data = value.BytesToHexString() };

            var field = new DataField { TagId = tagId, FieldCode = tag.FieldCode, Name = tag.Name };
            switch (tag.Kind)
            {
                case MimeTorFieldKind.Number:
                    field.Data = ToNumber(value, 0, value.Length).ToString();
                    break;
                case MimeTorFieldKind.Text:
                    field.Data = Encoding.ASCII.GetString(value);
                    break;
                case MimeTorFieldKind.Time:
                    field.Data = ToTime(value, 0);
                    break;
                case MimeTorFieldKind.Values:
                    field.ValueFullList = new List<DataField>();
                    for (int i = 0; i + 4 <= value.Length; i += 4)
                    {
                        field.ValueFullList.Add(new DataField { TagId = tagId, FieldCode = tag.FieldCode, Name = tag.Name + " T" + (i / 4 + 1), Data = ToNumber(value, i, 4).ToString() });
                    }
                    break;
                case MimeTorFieldKind.Events:
                    for (int i = 0; i + 6 <= value.Length; i += 6)
                    {
                        field.EventList.Add(new DataField { TagId = tagId, FieldCode = tag.FieldCode, Name = tag.Name, Data = ToTime(value, i) });
                    }
                    break;
            }
            return field;
        }

        /// <summary>Unsigned big-endian integer.</summary>
        private static ulong ToNumber(byte[] data, int offset, int length)
        {
            ulong number = 0;
            for (int i = offset; i < offset + length; i++)
            {
                number = number << 8 | data[i];
            }
            return number;
        }

        /// <summary>6 bytes yy MM dd HH mm ss.</summary>
        private static string ToTime(byte[] data, int offset)
        {
            return string.Format("20{0:D2}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}",
                data[offset], data[offset + 1], data[offset + 2], data[offset + 3], data[offset + 4], data[offset + 5]);
        }
    }
}
