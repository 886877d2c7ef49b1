/*
 * Decodes Elster meter messages through one shared MimeTorDecodeUtil built from the tag table
 * below, so both methods read the same tags and keep no state between calls.
 */
using System.Collections.Generic;
using AmiSystemLib.Model;

namespace AmiSystemLib.Util
{
    /// <summary>
    /// MimeTor messages of Elster meters (ELS1).
    /// </summary>
    public static class MimeTorElsterDecodeUtil
    {
        /// <summary>
        /// Ids must be unique, as the table becomes a dictionary keyed by id. Example: tag 0x05,
        /// length 2, value 00 E6 gives Voltage L1 with Data 230.
        /// </summary>
        private static readonly MimeTorDecodeUtil Decoder = new MimeTorDecodeUtil(
            new MimeTorTag(0x01, MimeTorFieldKind.Text, "0.0.96.1.0", "Meter serial"),
            new MimeTorTag(0x02, MimeTorFieldKind.Time, "0.0.1.0.0", "Meter clock"),
            new MimeTorTag(0x03, MimeTorFieldKind.Number, "1.8.0", "Active energy import"),
            new MimeTorTag(0x04, MimeTorFieldKind.Values, "1.8", "Active energy import rate"),
            new MimeTorTag(0x05, MimeTorFieldKind.Number, "32.7.0", "Voltage L1"),
            new MimeTorTag(0x06, MimeTorFieldKind.Events, "0.0.96.7.0", "Power failure"));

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
