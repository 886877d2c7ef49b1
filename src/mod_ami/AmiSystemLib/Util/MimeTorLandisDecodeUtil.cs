/*
 * Decodes Landis+Gyr meter messages with one shared MimeTorDecodeUtil; unlike the other tables
 * here, tag 0x14 carries export energy and the rate values sit at 0x15.
 */
using System.Collections.Generic;
using AmiSystemLib.Model;

namespace AmiSystemLib.Util
{
    /// <summary>
    /// MimeTor messages of Landis+Gyr meters (LAN1).
    /// </summary>
    public static class MimeTorLandisDecodeUtil
    {
        private static readonly MimeTorDecodeUtil Decoder = new MimeTorDecodeUtil(
            new MimeTorTag(0x11, MimeTorFieldKind.Text, "0.0.96.1.0", "Meter serial"),
            new MimeTorTag(0x12, MimeTorFieldKind.Time, "0.0.1.0.0", "Meter clock"),
            new MimeTorTag(0x13, MimeTorFieldKind.Number, "1.8.0", "Active energy import"),
            new MimeTorTag(0x14, MimeTorFieldKind.Number, "2.8.0", "Active energy export"),
            new MimeTorTag(0x15, MimeTorFieldKind.Values, "1.8", "Active energy import rate"),
            new MimeTorTag(0x16, MimeTorFieldKind.Events, "0.0.96.7.0", "Power failure"));

        public static List<DataField> DataValueList(MessageBase message)
        {
            return Decoder.DataValueList(message);
        }

        /// <summary>
        /// Each record's length byte is read first. Records decoded before one that would run past
        /// the end are kept, while that record and any data after it are dropped.
        /// </summary>
        public static LoadProfilePacket GetLoadProfileList(MessageBase message)
        {
            return Decoder.GetLoadProfileList(message);
        }
    }
}
