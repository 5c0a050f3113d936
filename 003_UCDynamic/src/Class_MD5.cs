using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace UC_Dynamic
{
    /// <summary>
    /// Computes MD5 digests of text as lowercase hexadecimal, the form the rest of the program
    /// compares and sends.
    /// </summary>
    public static class Class_MD5
    {
        /// <summary>
        /// MD5 32码 小写加密
        /// </summary>
        internal static string getMd5Hash(string input)
        {
            // Create a new instance of the MD5 object.
            using (MD5 md5Hash = MD5.Create())
            {
                // Convert the input string to a byte array and compute the hash.
                string data = GetMd5Hash(md5Hash, input);//加密
                return data;
            }
        }

        /// <summary>
        /// Always yields 32 characters, because MD5 gives 16 bytes and each becomes two hex digits;
        /// the text is read as UTF-8, so non-ASCII input hashes by its UTF-8 bytes.
        /// </summary>
        private static string GetMd5Hash(MD5 md5Hash, string input)
        {

            // Convert the input string to a byte array and compute the hash.
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                // The "x2" format pads with a leading zero and uses lowercase letters, so byte
                // 0x0A becomes "0a" and never "a" or "0A".
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }

        // Verify a hash against a string.
        private static bool VerifyMd5Hash(MD5 md5Hash, string input, string hash)
        {
            // Hash the input.
            string hashOfInput = GetMd5Hash(md5Hash, input);

            // Create a StringComparer an compare the hashes.
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;

            // The comparison ignores case, so an uppercase digest from elsewhere still matches the
            // lowercase one produced here.
            if (0 == comparer.Compare(hashOfInput, hash))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

}
