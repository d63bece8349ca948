using System;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's texts in the current language and its questions in the program's message box.
    /// </summary>
    public partial class FormMain
    {
        partial void TranslateText(string name, ref string text)
        {
            text = SR.GetString(name);
        }

        partial void AskQuestion(string text, string caption, ref DialogResult result)
        {
            result = FormMessageBox.Show(this, text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
