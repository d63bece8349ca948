using System;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// One step the user can undo: it captures what an edit changed and puts it back in
    /// <see cref="Undo"/>. The undo stack keeps these in the order they were made.
    /// </summary>
    public abstract class UndoOperation
    {
        /// <summary>
        /// The translated name of the step; a step that grows (e.g. several deleted notes) renames
        /// itself.
        /// </summary>
        protected string m_operation;

        /// <summary>
        /// The main window, whose calendars and lists the steps put back.
        /// </summary>
        protected FormMain m_mainForm
        {
            get { return Utilities.MainForm; }
        }

        /// <summary>
        /// Initializes a new instance with the name shown for the step (e.g. in the undo button).
        /// </summary>
        /// <param name="operation">The translated name of the step.</param>
        protected UndoOperation(string operation)
        {
            m_operation = operation ?? "";
        }

        /// <summary>
        /// Gets or sets the translated name of the step (a screen may name the step it opens).
        /// </summary>
        public string Operation
        {
            get { return m_operation; }
            set { m_operation = value ?? ""; }
        }

        /// <summary>
        /// Puts back what the step changed.
        /// </summary>
        public abstract void Undo();
    }
}
