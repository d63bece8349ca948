using System;
using System.Windows.Forms;
using SpiceLogic.HtmlEditorControl.Domain.Dialogs;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The text editor's image dialog: asks for a picture file.
    /// </summary>
    public class FormImage : LocalizableForm, IImageDialog
    {
        /// <summary>
        /// Gets the picture file chosen, or an empty string.
        /// </summary>
        public string FileName { get; private set; } = string.Empty;

        /// <summary>
        /// Asks for a picture file; OK when one was chosen.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Images|*.png;*.jpg;*.jpeg;*.gif;*.bmp|All files|*.*";
                DialogResult result = dialog.ShowDialog();
                FileName = result == DialogResult.OK ? dialog.FileName : string.Empty;
                return result;
            }
        }
    }
}
