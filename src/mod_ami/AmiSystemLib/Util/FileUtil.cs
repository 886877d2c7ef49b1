using System;
using System.Linq;

namespace AmiSystemLib.Util
{
    public static class FileUtil
    {
        /// <summary>
        /// The frame without its last byte, the checksum (not verified); null when nothing is left.
        /// </summary>
        public static byte[] RemovedCheckSum(byte[] data)
        {
            if (data == null || data.Length < 2)
                return null;
            var body = new byte[data.Length - 1];
            Array.Copy(data, body, body.Length);
            return body;
        }

        /// <summary>
        /// Two upper-case hex digits per byte, a space between bytes.
        /// </summary>
        public static string BytesToHexString(this byte[] data)
        {
            return string.Join(" ", data.Select(b => b.ToString("X2")));
        }
    }
}
