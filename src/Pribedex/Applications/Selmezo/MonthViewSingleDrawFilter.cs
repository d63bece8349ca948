/*
 * Paints the single month view on top of the inherited week view filter. It colours each day's
 * number from the weekday colour settings, and after a day's back colour is drawn it fills the
 * day's inner rectangle with that day's background colour or picture. Every other element and
 * phase goes to the inherited filter. GetPhasesToFilter must ask for the two extra phases, or
 * DrawElement is never called for them. For its own cases DrawElement always returns false, so the
 * control still draws the number and items afterwards.
 */
using System;
using System.Drawing;
using Infragistics.Win;
using Pribedex.Applications.Selmezo.Data;
using MonthDayUIElement = Infragistics.Win.UltraWinSchedule.MonthViewSingle.DayUIElement;
using MonthDayNumberUIElement = Infragistics.Win.UltraWinSchedule.MonthViewSingle.DayNumberUIElement;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The draw filter of the month view (FormMonthView). The month view's items are coloured by
    /// the same rules as the week view's, so it is the week/month view draw filter under the name
    /// the month view form uses; it also draws each day's background (DayBackgroundManager)
    /// over the day's back colour, under its number and items.
    /// </summary>
    public class MonthViewSingleDrawFilter : WeekViewDrawFilter, IUIElementDrawFilter
    {
        /// <summary>
        /// The interface is listed again with explicit members, so the control calls these
        /// versions; they start from the inherited phases and add two.
        /// </summary>
        DrawPhase IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            DrawPhase phases = GetPhasesToFilter(ref drawParams);
            if (drawParams.Element is MonthDayUIElement)
                phases |= DrawPhase.AfterDrawBackColor;
            // Only text whose parent is a day number is asked for, so every other text element
            // keeps just the inherited phases.
            if (drawParams.Element is TextUIElement && drawParams.Element.Parent is MonthDayNumberUIElement)
                phases |= DrawPhase.BeforeDrawElement;
            return phases;
        }

        bool IUIElementDrawFilter.DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            // Setting AppearanceData.ForeColor and returning false lets the control draw the
            // number itself, in the changed colour.
            if (drawPhase == DrawPhase.BeforeDrawElement && drawParams.Element is TextUIElement && drawParams.Element.Parent is MonthDayNumberUIElement)
            {
                // The date colours of the options (weekend colour, else the colour of each day).
                MonthDayUIElement dayElement = drawParams.Element.GetAncestor(typeof(MonthDayUIElement)) as MonthDayUIElement;
                if (dayElement != null)
                {
                    DayOfWeek dayOfWeek = dayElement.Date.DayOfWeek;
                    // Ordered Sunday first to match the DayOfWeek values, so (int)dayOfWeek
                    // indexes it directly; a Wednesday is 3 and picks WednesdayUsesColorValue.
                    Color[] colors = { ProgramSettings.SundayUsesColorValue, ProgramSettings.MondayUsesColorValue, ProgramSettings.TuesdayUsesColorValue,
                        ProgramSettings.WednesdayUsesColorValue, ProgramSettings.ThursdayUsesColorValue, ProgramSettings.FridayUsesColorValue, ProgramSettings.SaturdayUsesColorValue };
                    // The weekend flag wins: while it is on, the per-day colours are never used
                    // and weekday numbers keep their normal colour. Otherwise a day colour applies
                    // only when advanced colours are on and its ARGB differs from black, so any
                    // opaque black counts as unset.
                    if (ProgramSettings.WeekendDateUsesColorFlag)
                    {
                        if (dayOfWeek == DayOfWeek.Saturday || dayOfWeek == DayOfWeek.Sunday)
                            drawParams.AppearanceData.ForeColor = ProgramSettings.WeekendDateUsesColorValue;
                    }
                    else if (ProgramSettings.DatesUseAdvancedColors && colors[(int)dayOfWeek].ToArgb() != Color.Black.ToArgb())
                    {
                        drawParams.AppearanceData.ForeColor = colors[(int)dayOfWeek];
                    }
                }
                return false;
            }
            // Every phase except the background one goes to the inherited filter, including
            // BeforeDrawElement for elements other than the day number text.
            if (drawPhase != DrawPhase.AfterDrawBackColor)
                return DrawElement(drawPhase, ref drawParams);
            try
            {
                MonthDayUIElement day = (MonthDayUIElement)drawParams.Element;
                // The time part is dropped, so the lookup is by calendar day.
                DayBackgroundData data = Utilities.MainForm.DayBackground.GetDayBackground(day.Date.Date, true);
                Rectangle rect = day.RectInsideBorders;
                // With no background data, or a day squeezed to nothing, the plain back colour
                // stays.
                if (data == null || rect.Width <= 0 || rect.Height <= 0)
                    return false;
                if (data.BackgroundType == BackgroundTypeEnum.Color)
                {
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(data.BackgroundColorRGB)))
                        drawParams.Graphics.FillRectangle(brush, rect);
                }
                else if (data.BackgroundType != BackgroundTypeEnum.Default && data.BackgroundType != BackgroundTypeEnum.None)
                {
                    // Any type other than Color, Default or None is drawn as a picture file; if
                    // the cache returns no image, the back colour stays.
                    Bitmap image = ImageCache.GetImage(data.BackgroundFile);
                    if (image != null)
                    {
                        // The picture fills the day, cut to the day's shape around its middle.
                        double scale = Math.Max((double)rect.Width / image.Width, (double)rect.Height / image.Height);
                        // Worked example: a 100x50 day and a 400x400 picture give scale max(0.25,
                        // 0.125) = 0.25, width min(400, 400) = 400 and height min(400, 200) = 200.
                        // Math.Min keeps rounding from reaching past the image.
                        int width = Math.Min(image.Width, (int)(rect.Width / scale));
                        int height = Math.Min(image.Height, (int)(rect.Height / scale));
                        // In that example the source is (0, 100, 400, 200), the middle band, which
                        // is stretched into the 100x50 day.
                        Rectangle source = new Rectangle((image.Width - width) / 2, (image.Height - height) / 2, width, height);
                        drawParams.Graphics.DrawImage(image, rect, source, GraphicsUnit.Pixel);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is stacked with the error handler and the paint goes on, so a bad file
                // does not stop the month view from drawing.
                ErrorHandler.StackError(ex);
            }
            // False lets the control go on to draw the day's number and items over the background.
            return false;
        }
    }
}
