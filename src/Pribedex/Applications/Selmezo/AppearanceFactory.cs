/*
 * Builds Infragistics Appearance objects from a fixed palette. Each palette entry pairs a
 * background colour with a second, brightness-adjusted shade and a black or white text colour.
 * Initialize builds the palette list on the first call to either GetAppearance overload, and all
 * later calls share it for the life of the process. One overload picks an entry using a
 * caller-supplied Random. The other maps an integer to an entry by remainder, so the same integer
 * always yields the same colours. Both apply the same Arial 9 pt, plain, left-aligned text, a
 * transparent border and no gradient.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win;
using System.Drawing;

namespace Pribedex.Applications.Selmezo
{
    public class AppearanceFactory
    {

        /// <summary>
        /// One palette entry: the text colour plus the two background shades that GetAppearance
        /// copies into an Appearance.
        /// </summary>
        private struct ColorStruct
        {
            public Color ForeColor;
            public Color BackColor1;
            public Color BackColor2;
                 
            public ColorStruct (Color f, Color b1, Color b2)
            {
                ForeColor = f;
                BackColor1 = b1;
                BackColor2 = b2;                
            }    
        }

        /// <summary>
        /// Factor passed to Utilities.AdjustBrightness to derive each entry's BackColor2 from its
        /// BackColor1. Changing it affects every entry, but only if the change happens before the
        /// palette is first built.
        /// </summary>
        static float SECONDARY_BRIGHTNESS = 0.8f;
        /// <summary>
        /// Null until the first GetAppearance call runs Initialize. After that it holds 115
        /// entries: the 66 light colours at indices 0 to 65, then the 49 dark colours at 66 to 114.
        /// </summary>
        static List<ColorStruct> m_factoryColors = null;
                
        /// <summary>
        /// Background colours that Initialize pairs with black text. One value here also appears in
        /// DARK_COLORS, so two distinct indices can give the same background.
        /// </summary>
        static Color[] LIGHT_COLORS = new Color[] 
        {
            ColorTranslator.FromHtml("#FFCDD2"),
            ColorTranslator.FromHtml("#EF9A9A"),
            ColorTranslator.FromHtml("#E57373"),
            ColorTranslator.FromHtml("#F8BBD0"),
            ColorTranslator.FromHtml("#F48FB1"),
            ColorTranslator.FromHtml("#E1BEE7"),
            ColorTranslator.FromHtml("#CE93D8"),
            ColorTranslator.FromHtml("#D1C4E9"),
            ColorTranslator.FromHtml("#B39DDB"),
            ColorTranslator.FromHtml("#C5CAE9"),
            ColorTranslator.FromHtml("#9FA8DA"),
            ColorTranslator.FromHtml("#BBDEFB"),
            ColorTranslator.FromHtml("#90CAF9"),
            ColorTranslator.FromHtml("#64B5F6"),
            ColorTranslator.FromHtml("#B3E5FC"),
            ColorTranslator.FromHtml("#81D4FA"),
            ColorTranslator.FromHtml("#4FC3F7"),
            ColorTranslator.FromHtml("#03A9F4"),
            ColorTranslator.FromHtml("#B2EBF2"),
            ColorTranslator.FromHtml("#80DEEA"),
            ColorTranslator.FromHtml("#4DD0E1"),
            ColorTranslator.FromHtml("#00BCD4"),
            ColorTranslator.FromHtml("#B2DFDB"),
            ColorTranslator.FromHtml("#80CBC4"),
            ColorTranslator.FromHtml("#4DB6AC"),
            ColorTranslator.FromHtml("#C8E6C9"),
            ColorTranslator.FromHtml("#A5D6A7"),
            ColorTranslator.FromHtml("#81C784"),
            ColorTranslator.FromHtml("#4CAF50"),
            ColorTranslator.FromHtml("#DCEDC8"),
            ColorTranslator.FromHtml("#C5E1A5"),
            ColorTranslator.FromHtml("#AED581"),
            ColorTranslator.FromHtml("#8BC34A"),
            ColorTranslator.FromHtml("#F0F4C3"),
            ColorTranslator.FromHtml("#E6EE9C"),
            ColorTranslator.FromHtml("#DCE775"),
            ColorTranslator.FromHtml("#CDDC39"),
            ColorTranslator.FromHtml("#9E9D24"),
            ColorTranslator.FromHtml("#FFF9C4"),
            ColorTranslator.FromHtml("#FFF59D"),
            ColorTranslator.FromHtml("#FFF176"),
            ColorTranslator.FromHtml("#FFEB3B"),
            ColorTranslator.FromHtml("#F9A825"),
            ColorTranslator.FromHtml("#F57F17"),
            ColorTranslator.FromHtml("#FFECB3"),
            ColorTranslator.FromHtml("#FFE082"),
            ColorTranslator.FromHtml("#FFD54F"),
            ColorTranslator.FromHtml("#FFC107"),
            ColorTranslator.FromHtml("#FF8F00"),
            ColorTranslator.FromHtml("#FF6F00"),
            ColorTranslator.FromHtml("#FFE0B2"),
            ColorTranslator.FromHtml("#FFCC80"),
            ColorTranslator.FromHtml("#FFB74D"),
            ColorTranslator.FromHtml("#FF9800"),
                                
            ColorTranslator.FromHtml("#FFCCBC"),
            ColorTranslator.FromHtml("#FFAB91"),
            ColorTranslator.FromHtml("#FF8A65"),

            ColorTranslator.FromHtml("#D7CCC8"),

            ColorTranslator.FromHtml("#BCAAA4"),

            ColorTranslator.FromHtml("#F5F5F5"),
            ColorTranslator.FromHtml("#EEEEEE"),
            ColorTranslator.FromHtml("#E0E0E0"),
            ColorTranslator.FromHtml("#9E9E9E"),

            ColorTranslator.FromHtml("#CFD8DC"),
            ColorTranslator.FromHtml("#B0BEC5"),
            ColorTranslator.FromHtml("#90A4AE")
            
        };

        /// <summary>
        /// Background colours that Initialize pairs with white text. Some values occur more than
        /// once in this table, so different indices can produce identical appearances.
        /// </summary>
        static Color[] DARK_COLORS = new Color[] 
        {
            ColorTranslator.FromHtml("#B71C1C"),
            ColorTranslator.FromHtml("#C62828"),
            ColorTranslator.FromHtml("#F44336"),

            ColorTranslator.FromHtml("#880E4F"),
            ColorTranslator.FromHtml("#AD1457"),
            ColorTranslator.FromHtml("#E91E63"),
            ColorTranslator.FromHtml("#F06292"),

            ColorTranslator.FromHtml("#4A148C"),
            ColorTranslator.FromHtml("#6A1B9A"),
            ColorTranslator.FromHtml("#9C27B0"),
            ColorTranslator.FromHtml("#BA68C8"),

            ColorTranslator.FromHtml("#311B92"),
            ColorTranslator.FromHtml("#4527A0"),
            ColorTranslator.FromHtml("#673AB7"),
            ColorTranslator.FromHtml("#9575CD"),

            ColorTranslator.FromHtml("#1A237E"),
            ColorTranslator.FromHtml("#283593"),
            ColorTranslator.FromHtml("#3F51B5"),
            ColorTranslator.FromHtml("#7986CB"),

            ColorTranslator.FromHtml("#0D47A1"),
            ColorTranslator.FromHtml("#1565C0"),
            ColorTranslator.FromHtml("#2196F3"),

            ColorTranslator.FromHtml("#01579B"),
            ColorTranslator.FromHtml("#0277BD"),
            ColorTranslator.FromHtml("#006064"),
            ColorTranslator.FromHtml("#0097A7"),
            ColorTranslator.FromHtml("#004D40"),
            ColorTranslator.FromHtml("#00695C"),

            ColorTranslator.FromHtml("#1B5E20"),
            ColorTranslator.FromHtml("#2E7D32"),

            ColorTranslator.FromHtml("#33691E"),
            ColorTranslator.FromHtml("#558B2F"),
            ColorTranslator.FromHtml("#827717"),
            ColorTranslator.FromHtml("#9E9D24"),

            ColorTranslator.FromHtml("#E65100"),
            ColorTranslator.FromHtml("#EF6C00"),

            ColorTranslator.FromHtml("#BF360C"),
            ColorTranslator.FromHtml("#D84315"),

            ColorTranslator.FromHtml("#795548"),
            ColorTranslator.FromHtml("#795548"),
            ColorTranslator.FromHtml("#3E2723"),
            ColorTranslator.FromHtml("#4E342E"),
            ColorTranslator.FromHtml("#795548"),
            ColorTranslator.FromHtml("#A1887F"),
            
            ColorTranslator.FromHtml("#212121"),
            ColorTranslator.FromHtml("#424242"),
            ColorTranslator.FromHtml("#263238"),
            ColorTranslator.FromHtml("#37474F"),
            ColorTranslator.FromHtml("#607D8B")
        };

        /// <summary>
        /// Fills the shared palette in table order, light entries first, so an entry's position
        /// decides its text colour. It replaces any existing list outright, and the GetAppearance
        /// methods call it only while the list is still null.
        /// </summary>
        static void Initialize()
        {
            m_factoryColors = new List<ColorStruct>();

            foreach (Color color in LIGHT_COLORS)
            {
                m_factoryColors.Add(new ColorStruct(Color.Black,
                                                    color,
                                                    Utilities.AdjustBrightness(color, SECONDARY_BRIGHTNESS)));
                
            }
            // Dark entries are appended after all light ones, so the first dark colour sits at
            // index 66.
            foreach (Color color in DARK_COLORS)
            {
                m_factoryColors.Add(new ColorStruct(Color.White,
                                                    color,
                                                    Utilities.AdjustBrightness(color, SECONDARY_BRIGHTNESS)));

            }
        }
                
        /// <summary>
        /// Returns a new Appearance whose colours come from a palette entry chosen by the caller's
        /// Random, so a seeded instance repeats the same sequence of picks. A null random fails
        /// inside the try, and that exception is passed to ErrorHandler.StackError and rethrown.
        /// </summary>
        public static Appearance GetAppearance(Random random)
        {
            // Builds the shared palette on demand; both overloads need it before they can index
            // into it.
            if (m_factoryColors == null)
            {
                Initialize();
            }
             
            Appearance appearance = new Appearance();

            try
            {
                 // Next excludes its upper bound, so with the 115-entry palette colorIndex lies in
                 // 0 to 113.
                 int colorIndex = random.Next(0, m_factoryColors.Count-1);
                int fontStyle = random.Next(0, 100);

                // The font settings are identical in both overloads; only the colours vary by
                // entry.
                appearance.FontData.Name = "Arial";
                appearance.FontData.SizeInPoints = 9;
                appearance.ForeColor = m_factoryColors[colorIndex].ForeColor;                
                
                appearance.FontData.Bold = DefaultableBoolean.False;
                appearance.FontData.Italic = DefaultableBoolean.False;
                appearance.FontData.Underline = DefaultableBoolean.False;

                // BackColor2 is filled in even though the gradient style set below is None, so no
                // gradient is requested.
                appearance.BackColor = m_factoryColors[colorIndex].BackColor1;
                appearance.BackColor2 = m_factoryColors[colorIndex].BackColor2;

                // The border is made transparent, while its two colours mirror the back colours in
                // reverse order.
                appearance.BorderAlpha = Alpha.Transparent;
                appearance.BorderColor = appearance.BackColor2;
                appearance.BorderColor2 = appearance.BackColor;

                appearance.BackGradientStyle = Infragistics.Win.GradientStyle.None;
                appearance.TextHAlign = Infragistics.Win.HAlign.Left;


            }
            catch (Exception Ex)
            {
                // Hands the exception to the shared error handler, then rethrows it unchanged, so
                // the caller sees the failure and receives no Appearance.
                ErrorHandler.StackError(Ex);
                throw;
            }
            return appearance;
        }

        /// <summary>
        /// Maps an integer to a palette entry by remainder, giving stable colours per index. For
        /// example, index 117 gives 117 % 115 = 2, the third light colour with black text. Index 70
        /// gives entry 70, the fifth dark colour with white text.
        /// </summary>
        public static Appearance GetAppearance(int index)
        {
            if (m_factoryColors == null)
            {
                Initialize();
            }

            Appearance appearance = new Appearance();

            try
            {
                // C# remainder keeps the sign of the dividend, so a negative index gives a
                // negative colorIndex. The list lookup then throws ArgumentOutOfRangeException,
                // which the catch logs and rethrows.
                int colorIndex = index % m_factoryColors.Count;                   

                appearance.FontData.Name = "Arial";
                appearance.FontData.SizeInPoints = 9;
                appearance.ForeColor = m_factoryColors[colorIndex].ForeColor;

                appearance.FontData.Bold = DefaultableBoolean.False;
                appearance.FontData.Italic = DefaultableBoolean.False;
                appearance.FontData.Underline = DefaultableBoolean.False;

                appearance.BackColor = m_factoryColors[colorIndex].BackColor1;
                appearance.BackColor2 = m_factoryColors[colorIndex].BackColor2;

                appearance.BorderAlpha = Alpha.Transparent;
                appearance.BorderColor = appearance.BackColor2;
                appearance.BorderColor2 = appearance.BackColor;

                appearance.BackGradientStyle = Infragistics.Win.GradientStyle.None;
                appearance.TextHAlign = Infragistics.Win.HAlign.Left;

            }
            catch (Exception Ex)
            {
                ErrorHandler.StackError(Ex);
                throw;
            }
            return appearance;
        }               
    }
}
