using System;
using System.Drawing;
using System.Windows.Forms;
using SpiceLogic.HtmlEditorControl.Domain.Dialogs;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The text editor's symbol dialog: a grid of special characters; a click picks one and closes
    /// the dialog with OK.
    /// </summary>
    public class FormSymbols : LocalizableForm, ISymbolDialog
    {
        private const string SYMBOLS = "©®™§¶†‡•…‰′″€£¥¢¤°±×÷¼½¾¹²³µ¿¡«»‹›–—‘’“”←↑→↓↔♠♣♥♦☺☼♪♫✓✗αβγδεπΩ∞≈≠≤≥√∑";
        private FlowLayoutPanel m_panel;

        /// <summary>
        /// Gets the symbol picked, or an empty string.
        /// </summary>
        public string SelectedSymbol { get; private set; } = string.Empty;

        /// <summary>
        /// Creates the dialog with one button a symbol.
        /// </summary>
        public FormSymbols()
        {
            m_panel = new FlowLayoutPanel();
            m_panel.Dock = DockStyle.Fill;
            foreach (char c in SYMBOLS)
            {
                Button button = new Button();
                button.Text = c.ToString();
                button.Size = new Size(32, 32);
                button.Click += Symbol_Click;
                m_panel.Controls.Add(button);
            }
            Controls.Add(m_panel);
            Text = SR.IsInitialized ? SR.GetString("INSERT_SYMBOL") : "Insert Symbol";
            ClientSize = new Size(400, 240);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
        }

        private void Symbol_Click(object sender, EventArgs e)
        {
            SelectedSymbol = ((Button)sender).Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
