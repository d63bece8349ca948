using System;
using System.Drawing;
using System.Windows.Forms;
using SpiceLogic.HtmlEditorControl.Domain.Dialogs;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The text editor's table dialog: the number of rows and columns of a new table. It keeps
    /// the cell dialog the editor uses for the cells of the table.
    /// </summary>
    public class FormTableProperties : LocalizableForm, ITableDialog
    {
        private NumericUpDown m_rows = new NumericUpDown();
        private NumericUpDown m_columns = new NumericUpDown();

        /// <summary>
        /// Gets the cell dialog given at creation.
        /// </summary>
        public ITableCellDialog CellDialog { get; private set; }

        /// <summary>Gets the number of rows chosen.</summary>
        public int Rows { get { return (int)m_rows.Value; } }

        /// <summary>Gets the number of columns chosen.</summary>
        public int Columns { get { return (int)m_columns.Value; } }

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        /// <param name="cellDialog">The dialog for the properties of a cell.</param>
        public FormTableProperties(ITableCellDialog cellDialog)
        {
            CellDialog = cellDialog;
            m_rows.Minimum = 1; m_rows.Maximum = 100; m_rows.Value = 2; m_rows.Location = new Point(120, 12);
            m_columns.Minimum = 1; m_columns.Maximum = 50; m_columns.Value = 2; m_columns.Location = new Point(120, 44);
            Label rows = new Label { Text = "Rows", Location = new Point(12, 14), AutoSize = true };
            Label columns = new Label { Text = "Columns", Location = new Point(12, 46), AutoSize = true };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(60, 84) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(150, 84) };
            Controls.AddRange(new Control[] { rows, m_rows, columns, m_columns, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            Text = "Table";
            ClientSize = new Size(250, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
        }
    }
}
