namespace BrideTor.Utilities
{
    public static class StringUtils
    {
        private const string InvalidFileNameChars = "<>:\"|?*";

        /// <summary>
        /// Replaces each character that a file name may not hold with '_'. Folder separators stay,
        /// so a name may still carry its own subfolders.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return fileName;

            char[] chars = fileName.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] < ' ' || InvalidFileNameChars.IndexOf(chars[i]) >= 0)
                    chars[i] = '_';
            }

            return new string(chars);
        }
    }
}
