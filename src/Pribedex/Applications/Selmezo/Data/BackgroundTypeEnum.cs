namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// What a day's background shows.
    /// </summary>
    public enum BackgroundTypeEnum
    {
        Default = 0,
        None = 1,
        Color = 2,
        Image = 3,
        Picture = 4,
        ImageURL = 5,
        PhotoURL = 6
    }
}
