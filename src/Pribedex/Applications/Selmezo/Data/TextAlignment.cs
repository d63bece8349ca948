namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// Horizontal alignment of text in a saved appearance.
    /// </summary>
    public enum TextAlignment
    {
        Left = 0,
        Center = 1,
        Right = 2
    }
}
