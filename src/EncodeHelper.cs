/*
 * Picks a text decoding for raw message bytes: they are read as UTF-8, and if the decoded text
 * holds any character that windows-1251 cannot encode, the bytes are read again as windows-1251.
 * The checks report the failing position through out parameters. They throw only when the caller
 * asks them to.
 */
using System;
using System.Text;

namespace LordaLia.FenveTro
{
    public static class EncodeHelper
    {

        public static string GetUTF8String(byte[] bytes)
        { 
            return Encoding.UTF8.GetString(bytes);
        } 

        public static string GetWin1251String(byte[] bytes)
        { 
            return Encoding.GetEncoding("windows-1251").GetString(bytes);
        } 

        /// <summary>
        /// For null or empty input, errorCharIndex stays -1 and errorChar stays null. Otherwise the
        /// bytes are decoded as UTF-8 and passed to the string check, whose out values become this
        /// method's result.
        /// </summary>
        public static void CheckUtf8BytesForValidWin1251(byte[] mesageBytes, out int errorCharIndex, out char? errorChar, bool generateExc)
        { 
            errorCharIndex = -1;
            errorChar = null;
            if(mesageBytes == null || mesageBytes.Length == 0)
                return;
            try
            {
                CheckStringForValidWin1251(Encoding.UTF8.GetString(mesageBytes), out errorCharIndex, out errorChar, generateExc);
            }
            catch (DecoderFallbackException exc)
            {
                // A decoding failure sets only the index; errorChar stays null in that case.
                errorCharIndex = exc.Index;
                if(generateExc)
                    throw new Exception("Unexpected exception during decoding bytes to UTF-8", exc);
            }
        }

        public static void CheckUtf8BytesForValidWin1251(byte[] mesageBytes, out int errorCharIndex, out char? errorChar)
        {
            CheckUtf8BytesForValidWin1251(mesageBytes, out errorCharIndex, out errorChar, false);
        }

        static void CheckStringForValidWin1251(string text, out int errorCharIndex, out char? errorChar, bool generateExc)
        {
            errorCharIndex = -1;
            errorChar = null;
            if(string.IsNullOrEmpty(text))
                return;
            // The exception fallbacks make GetBytes throw on the first character outside
            // windows-1251 instead of substituting a replacement byte, and that is how the failing
            // character is found.
            Encoding encWin1251 = Encoding.GetEncoding("windows-1251", new EncoderExceptionFallback(), new DecoderExceptionFallback());   
            try
            {
                encWin1251.GetBytes(text);
            }
            catch(EncoderFallbackException exc)
            { 
                // Index is the position in text of the first character that cannot be encoded; for
                // "a中" it is 1, and errorChar is '中'.
                errorCharIndex = exc.Index;
                errorChar = exc.CharUnknown;
                if(generateExc)
                    throw new Exception(string.Format("String contains unallowable character: {0}", exc.CharUnknown), exc);
            }            
        }

        public static void CheckStringForValidWin1251(string text, out int errorCharIndex, out char? errorChar)
        {
            CheckStringForValidWin1251(text, out errorCharIndex, out errorChar, false);
        }
         
        public static string GetValidEncodedString(byte[] mesageBytes)
        {
            int errorCharIndex = -1;
            char? errorChar = null;

            CheckUtf8BytesForValidWin1251(mesageBytes, out errorCharIndex, out errorChar);
            // Bytes that are not valid UTF-8 decode to replacement characters, which windows-1251
            // cannot encode, so they also lead to the windows-1251 reading; valid UTF-8 holding
            // any character outside windows-1251 takes that branch too.
            return errorCharIndex == -1 ? GetUTF8String(mesageBytes) : GetWin1251String(mesageBytes);
        }
    }
}
