using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;

namespace WelreNor
{
    public static class GameTool
    {
        /// <summary>
        /// The key appended to signed request parameters before hashing. The real key is not part of this
        /// code; this placeholder stands in its place.
        /// </summary>
        public static readonly string HttpSecretkey = "HTTP_SECRET_KEY_PLACEHOLDER";

        private static readonly uint[] mCrcTable = BuildCrcTable();
        private static TimeSpan mLastCpuTime = TimeSpan.Zero;
        private static DateTime mLastCpuCheck = DateTime.MinValue;

        private static uint[] BuildCrcTable()
        {
            uint[] table = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint c = i;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                }
                table[i] = c;
            }
            return table;
        }

        /// <summary>
        /// Continues a CRC-32 over the first len bytes from crc (start with 0xFFFFFFFF); no final XOR is applied.
        /// </summary>
        public static ulong GetCRC32(byte[] data, int len, ulong crc)
        {
            uint c = (uint)crc;
            for (int i = 0; i < len; i++)
            {
                c = mCrcTable[(c ^ data[i]) & 0xFF] ^ (c >> 8);
            }
            return c;
        }

        public static string GetMD5(string str)
        {
            byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(str));
            StringBuilder sb = new StringBuilder(32);
            foreach (byte b in hash)
            {
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Seconds since 1970-01-01 UTC.
        /// </summary>
        public static long GetTimeStamp()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        /// <summary>
        /// A stable id for this device: the MD5 of its machine and user names.
        /// </summary>
        public static string GetDeviceID()
        {
            return GetMD5(Environment.MachineName + "|" + Environment.UserName);
        }

        /// <summary>
        /// url?k=v&amp;... with the values escaped, signed like the server info request: ticket is the MD5 of the
        /// pairs with HttpSecretkey appended.
        /// </summary>
        public static string CalculateGetUrl(string url, Dictionary<string, string> args)
        {
            List<string> pairs = new List<string>();
            foreach (KeyValuePair<string, string> kv in args)
            {
                pairs.Add(kv.Key + "=" + Uri.EscapeDataString(kv.Value ?? string.Empty));
            }
            string query = string.Join("&", pairs);
            return string.Format("{0}?{1}&ticket={2}", url, query, GetMD5(query + HttpSecretkey));
        }

        /// <summary>
        /// The seed of the script bundle encryption. The game's real seed is not part of this code.
        /// </summary>
        public static int GetDecryptKey()
        {
            return 0;
        }

        /// <summary>
        /// The script bundle decryption is not part of this code: the bytes are left as they are, so only
        /// plain bundles load.
        /// </summary>
        public static void DecryptData(byte[] data, uint len, uint seed)
        {
        }

        /// <summary>
        /// The share of one core's time this process used since the last call, in percent.
        /// </summary>
        public static float GetProcessCpuRate()
        {
            TimeSpan cpu = Process.GetCurrentProcess().TotalProcessorTime;
            DateTime now = DateTime.UtcNow;
            float rate = 0f;
            if (mLastCpuCheck != DateTime.MinValue && now > mLastCpuCheck)
            {
                rate = (float)((cpu - mLastCpuTime).TotalMilliseconds / (now - mLastCpuCheck).TotalMilliseconds * 100.0);
            }
            mLastCpuTime = cpu;
            mLastCpuCheck = now;
            return rate;
        }

        /// <summary>
        /// Calls into the Android activity. Off Android there is nothing to call: the type's empty value comes
        /// back ("" for a string).
        /// </summary>
        public static T CallAndroidFunc<T>(string func, params object[] args)
        {
            if (typeof(T) == typeof(string))
            {
                return (T)(object)string.Empty;
            }
            return default(T);
        }
    }
}
