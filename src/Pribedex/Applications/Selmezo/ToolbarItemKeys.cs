namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Keys of the toolbar and context menu tools that several lists share.
    /// </summary>
    public static class ToolbarItemKeys
    {
        /// <summary>New e-mail to the selected contacts.</summary>
        public const string NEW_EMAIL = "New Email to Contact";

        /// <summary>New text message to the selected contacts.</summary>
        public const string NEW_TEXT_MESSAGE = "New Text Message to Contact";

        /// <summary>The column chooser of the list.</summary>
        public const string COL_CHOOSER = "Column Chooser";
    }
}
