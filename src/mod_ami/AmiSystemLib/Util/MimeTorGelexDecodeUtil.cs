/*
 * Decodes Gelex meter messages through one shared MimeTorDecodeUtil whose tag ids run from 0x31 to
 * 0x36; a tag outside this table comes back named Unknown, with its bytes as hex.
 */
using System.Collections.Generic;
using AmiSystemLib.Model;

namespace AmiSystemLib.Util
{
    /// <summary>
    /// MimeTor messages of Gelex meters (GEL1).
    /// </summary>
    public static class MimeTorGelexDecodeUtil
    {
        /// <summary>
        /// Tag 0x34 holds 4-byte rates: an 8-byte value gives two entries, Active energy import
        /// rate T1 and T2. Tag 0x36 gives one timestamp per 6 bytes.
        /// </summary>
        private static readonly MimeTorDecodeUtil Decoder = new MimeTorDecodeUtil(
            new MimeTorTag(0x31, MimeTorFieldKind.Text, "0.0.96.1.0", "Meter serial"),
            new MimeTorTag(0x32, MimeTorFieldKind.Time, "0.0.1.0.0", "Meter clock"),
            new MimeTorTag(0x33, MimeTorFieldKind.Number, "1.8.0", "Active energy import"),
            new MimeTorTag(0x34, MimeTorFieldKind.Values, "1.8", "Active energy import rate"),
            new MimeTorTag(0x35, MimeTorFieldKind.Number, "1.6.0", "Maximum demand"),
            new MimeTorTag(0x36, MimeTorFieldKind.Events, "0.0.96.7.0", "Power failure"));

        public static List<DataField> DataValueList(MessageBase message)
        {
            return Decoder.DataValueList(message);
        }

        public static LoadProfilePacket GetLoadProfileList(MessageBase message)
        {
            return Decoder.GetLoadProfileList(message);
        }
    }
}
