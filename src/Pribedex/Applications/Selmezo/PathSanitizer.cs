using System;
using System.IO;
using System.Text;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Makes names safe to use as file names.
    /// </summary>
    public static class PathSanitizer
    {
        /// <summary>
        /// Replaces each character that a file name may not hold (on any of the usual systems)
        /// with <paramref name="replacement"/>.
        /// </summary>
        public static string SanitizeFilename(string fileName, char replacement)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return "";
            }
            char[] invalid = Path.GetInvalidFileNameChars();
            StringBuilder result = new StringBuilder(fileName.Length);
            foreach (char c in fileName)
            {
                bool bad = Array.IndexOf(invalid, c) >= 0 || c == '/' || c == '\\' || c == ':' || c == '*' ||
                    c == '?' || c == '"' || c == '<' || c == '>' || c == '|' || c < ' ';
                result.Append(bad ? replacement : c);
            }
            return result.ToString();
        }
    }
}
