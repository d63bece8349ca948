using System;
using System.Drawing;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Colour helpers of the screens.
    /// </summary>
    public static partial class Utilities
    {
        /// <summary>
        /// Gives the named colour (e.g. Red) that has the same value as the given colour, so the
        /// colour pickers show its name; a colour with no name is returned as it is.
        /// </summary>
        /// <param name="color">The colour, usually made from stored ARGB values.</param>
        public static Color GetFriendlyColor(Color color)
        {
            if (color.IsNamedColor)
                return color;
            int argb = color.ToArgb();
            foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
            {
                Color named = Color.FromKnownColor(known);
                if (!named.IsSystemColor && named.ToArgb() == argb)
                    return named;
            }
            return color;
        }
    }
}
