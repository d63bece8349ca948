using System;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Helpers shared by the program's screens and data code.
    /// </summary>
    public static partial class Utilities
    {
        /// <summary>
        /// Gets or sets the main window.
        /// </summary>
        public static FormMain MainForm { get; set; }
    }
}
