/*
 * Decodes Star meter messages with one shared MimeTorDecodeUtil keyed on tag ids 0x21 to 0x26,
 * where 0x25 is read as the L1 current.
 */
using System.Collections.Generic;
using AmiSystemLib.Model;

namespace AmiSystemLib.Util
{
    /// <summary>
    /// MimeTor messages of Star meters (DTS1).
    /// </summary>
    public static class MimeTorStarDecodeUtil
    {
        private static readonly MimeTorDecodeUtil Decoder = new MimeTorDecodeUtil(
            new MimeTorTag(0x21, MimeTorFieldKind.Text, "0.0.96.1.0", "Meter serial"),
            new MimeTorTag(0x22, MimeTorFieldKind.Time, "0.0.1.0.0", "Meter clock"),
            new MimeTorTag(0x23, MimeTorFieldKind.Number, "1.8.0", "Active energy import"),
            new MimeTorTag(0x24, MimeTorFieldKind.Values, "1.8", "Active energy import rate"),
            new MimeTorTag(0x25, MimeTorFieldKind.Number, "31.7.0", "Current L1"),
            new MimeTorTag(0x26, MimeTorFieldKind.Events, "0.0.96.7.0", "Power failure"));

        /// <summary>
        /// Returns the fields of a value message in body order, one DataField per complete field,
        /// each with the OBIS code and name from the table when its tag is known.
        /// </summary>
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
