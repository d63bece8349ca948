using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// File information for the attached-files list: the type name of a file and the icon shown
    /// for a file or a file extension. Icon handles handed in through <see cref="IconHandles"/>
    /// are released when the support object is disposed.
    /// </summary>
    public class FileSystemSupport : IDisposable
    {
        private static readonly List<IntPtr> s_iconHandles = new List<IntPtr>();

        /// <summary>
        /// Gets the native icon handles to release on dispose.
        /// </summary>
        public static List<IntPtr> IconHandles
        {
            get { return s_iconHandles; }
        }

        /// <summary>
        /// Gets the type name shown for a file or folder: "File folder" for a folder, otherwise
        /// the extension in upper case followed by "File" (e.g. "PDF File"), or "File".
        /// </summary>
        public static string GetFileType(string path)
        {
            if (Directory.Exists(path))
                return "File folder";
            string extension = Path.GetExtension(path);
            if (string.IsNullOrEmpty(extension))
                return "File";
            return extension.TrimStart('.').ToUpperInvariant() + " File";
        }

        /// <summary>
        /// Gets the icon of a file (an executable's or an icon file's own icon), or null.
        /// </summary>
        /// <param name="path">The file.</param>
        /// <param name="size">The icon size.</param>
        /// <param name="iconHandle">The native handle to release later; zero when none was made.</param>
        public static Icon IconFromFile(string path, IconSize size, out IntPtr iconHandle)
        {
            iconHandle = IntPtr.Zero;
            try
            {
                Icon icon = Path.GetExtension(path).ToLowerInvariant() == ".ico" ? new Icon(path) : Icon.ExtractAssociatedIcon(path);
                return icon == null ? null : new Icon(icon, size == IconSize.Small ? new Size(16, 16) : new Size(32, 32));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the icon shown for files with an extension, or null when none is known.
        /// </summary>
        public static Icon IconFromFileExtension(string extension, IconSize size, out IntPtr iconHandle)
        {
            iconHandle = IntPtr.Zero;
            try
            {
                Icon icon = SystemIcons.WinLogo;
                return new Icon(icon, size == IconSize.Small ? new Size(16, 16) : new Size(32, 32));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Forgets the icon handles handed in (no native icons are made on this platform).
        /// </summary>
        public void Dispose()
        {
            s_iconHandles.Clear();
        }
    }
}
