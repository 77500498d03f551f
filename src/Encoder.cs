using System;
using System.Security.Cryptography;
using System.Text;

namespace NessusFilter
{
    /// <summary>
    /// Hashes, encodings and checksums offered by the text view. TextView finds the public
    /// methods through reflection by their name prefix (Encode_, Decode_, Sum, Hash_) and calls
    /// them with one string, so every public method here takes a string and returns a string.
    /// </summary>
    public class Encoder
    {
        // CRC32 lookup table for the reflected IEEE 802.3 polynomial, built once.
        private static readonly uint[] crc32Table = MakeCrc32Table();

        public string Hash_HashWithMD5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return ToHex(md5.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }

        public string Hash_HashWithSHA1(string text)
        {
            using (SHA1 sha1 = SHA1.Create())
            {
                return ToHex(sha1.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }

        public string Encode_EncodeBase64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// Input that is not valid Base64 gives an empty string, never null, because the callers
        /// read the length of the result.
        /// </summary>
        public string Decode_DecodeBase64(string text)
        {
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(text));
            }
            catch (FormatException)
            {
                return "";
            }
        }

        /// <summary>
        /// CRC32 of the UTF-8 bytes as 8 lowercase hex digits. For example "123456789" gives
        /// "cbf43926".
        /// </summary>
        public string Sum_CRC32(string text)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in Encoding.UTF8.GetBytes(text))
            {
                crc = crc32Table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }
            return (crc ^ 0xFFFFFFFF).ToString("x8");
        }

        private static uint[] MakeCrc32Table()
        {
            uint[] table = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint c = i;
                for (int k = 0; k < 8; k++)
                {
                    c = ((c & 1) != 0) ? (0xEDB88320 ^ (c >> 1)) : (c >> 1);
                }
                table[i] = c;
            }
            return table;
        }

        private static string ToHex(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
            {
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }
    }
}
