namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window opens the options window on a page for the editors.
    /// </summary>
    public partial class FormMain
    {
        partial void OpenOptionsPage(string page)
        {
            ShowOptions(page);
        }
    }
}
