/*
 * Tries to decode a response body as UTF-8, returning false with an empty string when decoding
 * throws.
 */
using System;
using System.Text;
using UnityEngine;

namespace Swrve{
    public class ResponseBodyTester
    {
        public static bool TestUTF8(byte[] bodyBytes, out string decodedString)
        {
            try
            {
                decodedString = System.Text.Encoding.UTF8.GetString(bodyBytes);
                return true;
            }
            catch(Exception)
            {
                // The out parameter must be assigned on every path.
                decodedString = string.Empty;
            }
            return false;
        }
    }
}
