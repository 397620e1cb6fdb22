namespace Utilities
{
    /// <summary>Text as one byte a character (the low byte of each char), and back.</summary>
    public static class CharArray
    {
        public static byte[] String2CharArray(string text)
        {
            byte[] bytes = new byte[text.Length];
            for (int i = 0; i < text.Length; i++)
                bytes[i] = (byte)text[i];
            return bytes;
        }

        public static string CharArray2String(byte[] bytes)
        {
            char[] chars = new char[bytes.Length];
            for (int i = 0; i < bytes.Length; i++)
                chars[i] = (char)bytes[i];
            return new string(chars);
        }

        public static string CharArray2String(char[] chars)
        {
            return new string(chars);
        }
    }
}
