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

        /// <summary>
        /// Gets the program's undo stack (the undoable actions of all screens).
        /// </summary>
        public static UndoStack UndoStack { get; } = new UndoStack();
    }
}
