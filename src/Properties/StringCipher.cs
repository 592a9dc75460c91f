/*
 * Converts text to and from Base64 over its UTF-8 bytes; decoding input that is not valid Base64
 * throws FormatException from Convert.FromBase64String.
 */
using System;
using System.Text;

namespace Zalvalor
{
    class StringCipher
    {
        public static string Base64Encode(string plainText)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(plainText));
        }

        public static string Base64Decode(string base64EncodedData)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64EncodedData));
        }
    }
}
