using System;

namespace BrideTor.Utilities.FileUtils
{
    public static class FileNameUtils
    {
        /// <summary>
        /// A name for a temporary file beside path, unique to this call.
        /// </summary>
        public static string GetFileTempName(string path)
        {
            return path + "." + Guid.NewGuid().ToString("N") + ".tmp";
        }
    }
}
