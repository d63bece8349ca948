using System;
using System.Drawing;
namespace Pribedex.Applications.Selmezo
{
  /// <summary>
  /// Maps between local colours and the service's numbered colour IDs, which are 1-based string
  /// indexes into the two palettes below.
  /// </summary>
  public class GoogleColorTable
  {
    /// <summary>
    /// Order matters: position i holds calendar colour ID i+1, so reordering or inserting entries
    /// changes every stored ID.
    /// </summary>
    private static Color[] m_calendarColors = {
      ColorTranslator.FromHtml("#ac725e"),  
      ColorTranslator.FromHtml("#d06b64"),   
      ColorTranslator.FromHtml("#f83a22"),   
      ColorTranslator.FromHtml("#fa573c"),   
      ColorTranslator.FromHtml("#ff7537"),   
      ColorTranslator.FromHtml("#ffad46"),   
      ColorTranslator.FromHtml("#42d692"),   
      ColorTranslator.FromHtml("#16a765"),   
      ColorTranslator.FromHtml("#7bd148"),   
      ColorTranslator.FromHtml("#b3dc6c"),   
      ColorTranslator.FromHtml("#fbe983"),   
      ColorTranslator.FromHtml("#fad165"),   
      ColorTranslator.FromHtml("#92e1c0"),   
      ColorTranslator.FromHtml("#9fe1e7"),   
      ColorTranslator.FromHtml("#9fc6e7"),   
      ColorTranslator.FromHtml("#4986e7"),   
      ColorTranslator.FromHtml("#9a9cff"),   
      ColorTranslator.FromHtml("#b99aff"),   
      ColorTranslator.FromHtml("#c2c2c2"),   
      ColorTranslator.FromHtml("#cabdbf"),   
      ColorTranslator.FromHtml("#cca6ac"),   
      ColorTranslator.FromHtml("#f691b2"),   
      ColorTranslator.FromHtml("#cd74e6"),   
      ColorTranslator.FromHtml("#a47ae2")};  
    /// <summary>
    /// Position i holds event colour ID i+1; same ordering rule as the calendar palette.
    /// </summary>
    private static Color[] m_eventColors = {
      ColorTranslator.FromHtml("#a4bdfc"),   
      ColorTranslator.FromHtml("#7ae7bf"),   
      ColorTranslator.FromHtml("#dbadff"),   
      ColorTranslator.FromHtml("#ff887c"),   
      ColorTranslator.FromHtml("#fbd75b"),   
      ColorTranslator.FromHtml("#ffb878"),   
      ColorTranslator.FromHtml("#46d6db"),   
      ColorTranslator.FromHtml("#e1e1e1"),   
      ColorTranslator.FromHtml("#5484ed"),   
      ColorTranslator.FromHtml("#51b749"),   
      ColorTranslator.FromHtml("#dc2127")};  
    /// <summary>
    /// Gets the colors of all Google calendars and returns a color based on the supplied calendar ID. 
    /// </summary>
    /// <returns>Returns white if the id does not exist, otherwise returns the matching color.</returns>
    public static Color GetCalendarColor(string id)
    {
      Color color = Color.White;
      int i = 0;
      if (Int32.TryParse(id, out i))
      {
        // IDs are 1-based, so "1" maps to index 0; "0", negative, out-of-range or non-numeric IDs
        // fall through to white.
        i -= 1;
        if (i >= 0 && i < m_calendarColors.Length)
        {
          color = m_calendarColors[i];
        }
      }
      return color;
    }
    /// <summary>
    /// Gets the colors of all Google event types and returns a color based on the supplied event type ID. 
    /// </summary>
    /// <returns>Returns white if the id does not exist, otherwise returns the matching color.</returns>
    public static Color GetEventColor(string id)
    {
      Color color = Color.White;
      int i = 0;
      if (Int32.TryParse(id, out i))
      {
        i -= 1;
        if (i >= 0 && i < m_eventColors.Length)
        {
          color = m_eventColors[i];
        }
      }
      return color;
    }
    /// <summary>
    /// Determines the closest Google matching color for the specified calendar color
    /// </summary>
    public static string GetCalendarColorId(Color color, ref bool exactMatch)
    {
      string colorId = "1";
      // Starting distance sits above any HSL distance the palette can produce, so the first entry
      // always wins initially and colorId is never left at the default unless the palette is
      // empty.
      double distance = 500d;
      var rgbColor = RGBHSL.RGB_to_HSL(color);
      for(int i = 0; i < m_calendarColors.Length; i++)
      {
        var googleColor = RGBHSL.RGB_to_HSL(m_calendarColors[i]);
        // Hue difference is taken as a plain absolute value, so hues near opposite ends of the
        // wheel count as far apart even if they look alike.
        double dist1 = Math.Abs(googleColor.H - rgbColor.H);
        double dist2 = Math.Abs(googleColor.S - rgbColor.S);
        double dist3 = Math.Abs(googleColor.L - rgbColor.L);
        double dist = Math.Sqrt(dist1 * dist1 + dist2 * dist2 + dist3 * dist3);
        // exactMatch is only ever set to true here, never reset, so the caller must pass false in
        // to get a meaningful result.
        if(Math.Abs(dist) < .01)
        {
          exactMatch = true;
        }
        // Strict less-than keeps the earliest palette entry when two are equally close.
        if (dist < distance)
        {
          colorId = (i + 1).ToString();
          distance = dist;
        }
      }
      return colorId;
    }
    /// <summary>
    /// Determines the closest Google matching color for the specified event color.
    /// </summary>
    public static string GetEventColorId(Color color)
    {
      // Falls back to "1" only if the palette is empty; otherwise the nearest entry by HSL
      // distance is returned, ties going to the lower ID.
      string colorId = "1";
      double distance = 500d;
      var rgbColor = RGBHSL.RGB_to_HSL(color);
      for (int i = 0; i < m_eventColors.Length; i++)
      {
        var googleColor = RGBHSL.RGB_to_HSL(m_eventColors[i]);
        double dist1 = Math.Abs(googleColor.H - rgbColor.H);
        double dist2 = Math.Abs(googleColor.S - rgbColor.S);
        double dist3 = Math.Abs(googleColor.L - rgbColor.L);
        double dist = Math.Sqrt(dist1 * dist1 + dist2 * dist2 + dist3 * dist3);
        if (dist < distance)
        {
          colorId = (i + 1).ToString();
          distance = dist;
        }
      }
      return colorId;
    }
  }
}
