/*
 * Wraps a formatted text editor that fills the control and exposes its Text, ReadOnly and change
 * notifications as this control's own. Setting Text removes every U+2060 character, writes the
 * result into the child with m_processEvents cleared, then writes it again. The second write goes
 * through Utilities.GetHtmlSafeStringAmps when IsFormattedText finds markup or the value is empty.
 * Change events from the child are raised again with this control as sender.
 */
using System;

namespace Pribedex.Applications.Selmezo
{
    public partial class ControlTextEditor : LocalizableControl 
    {
        public event EventHandler ValueChanged;
        
        private bool m_processEvents = true;
        public override string Text
        {
            // Before InitializeComponent has created the child, the getter falls back to the base
            // Text.
            get { return this.controlFormattedTextEditor != null ? this.controlFormattedTextEditor.Text : base.Text; }
            set
            {
                try
                {
                    // A value equal to the child's current text is ignored, so the child is not
                    // written at all.
                    if (this.controlFormattedTextEditor.Text != value)
                    {
                        if (value.Contains(char.ConvertFromUtf32(0x2060)))
                        {
                            value = value.Replace(char.ConvertFromUtf32(0x2060), "");
                        }

                        // The catch block sets this back to true, so a throw during the writes
                        // does not leave it false.
                        this.m_processEvents = false;
                        this.controlFormattedTextEditor.Text = value;

                        // IsFormattedText reads the child's text, which already holds the new
                        // value. For example, "a<br>b" contains "<br" and is passed through
                        // GetHtmlSafeStringAmps, while "abc" is written unchanged.
                        if (this.IsFormattedText || value.Length == 0)
                        {
                            this.controlFormattedTextEditor.Text = Utilities.GetHtmlSafeStringAmps(value);
                        }
                        else
                        {
                            this.controlFormattedTextEditor.Text = value;
                        }

                        this.m_processEvents = true;
                    }
                }
                catch(Exception ex)
                {
                    this.m_processEvents = true;
                    // The error is recorded and then rethrown to the caller.
                    ErrorHandler.StackError(ex);
                    throw;
                }
            }
        }

        public bool ReadOnly 
        {
            get
            {
                return this.controlFormattedTextEditor.ReadOnly;
            }
            set
            {
                this.controlFormattedTextEditor.ReadOnly = value;
            }
        }

        public bool IsFormattedText
        {
            get
            {
                // Lowercasing makes the match case-insensitive, so "<DIV" counts. Each test is a
                // plain substring search, so "<p" is also found inside "<pre".
                string text = this.controlFormattedTextEditor.Text.ToLower();
                return ((text.Contains("<div")) ||
                (text.Contains("<ol")) ||
                (text.Contains("<ul")) ||
                (text.Contains("<td"))  ||
                (text.Contains("<tr")) ||
                (text.Contains("<p")) ||
                (text.Contains("<br")) ||
                (text.Contains("<span")) ||
                (text.Contains("<h1")) ||
                (text.Contains("<h2")) ||
                (text.Contains("<h3")) ||
                (text.Contains("<h4")) ||
                (text.Contains("<h5")) ||
                (text.Contains("<h6")) ||
                (text.Contains("<a href")) ||
                (text.Contains("<img")) ||
                (text.Contains("<hr")) ||
                (text.Contains("&edsp;"))
                );
            }
        }
        
        public ControlTextEditor()
            : base()
        {
            this.InitializeComponent();
            this.InitializeStrings();
        }

        protected override void InitializeStrings()
        {
        }

        private void controlFormattedTextEditor_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The event is raised only when there are subscribers, and the original event args
                // are passed through.
                if (this.ValueChanged != null)
                {
                    this.ValueChanged(this, e);
                    if (this.m_processEvents)
                    {
                        this.m_processEvents = false;

                        m_processEvents = true;
                    }
                }
            }
            catch (Exception ex)
            {
                this.m_processEvents = true;
                // Unlike the Text setter, errors here are displayed and not rethrown.
                ErrorHandler.DisplayError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Any failure while detaching is swallowed, so disposal of components and the base
                // class still runs.
                this.controlFormattedTextEditor.ValueChanged -= new System.EventHandler(this.controlFormattedTextEditor_ValueChanged);
            }
            catch
            {
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
