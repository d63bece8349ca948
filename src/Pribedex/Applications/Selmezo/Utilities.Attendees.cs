using System;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Helpers of the meeting attendees that are resources (rooms, equipment): an owner whose key
    /// is the resource's e-mail address.
    /// </summary>
    public static partial class Utilities
    {
        /// <summary>Matches a resource by its e-mail address (its key), ignoring case.</summary>
        public static readonly Func<Owner, string, bool> ResourceEmailMatchDelegate =
            (resource, email) => resource != null && string.Equals(resource.Key, email, StringComparison.OrdinalIgnoreCase);

        private static readonly Color[] s_resourceColors = { Color.LightSteelBlue, Color.PaleGreen, Color.Khaki, Color.LightSalmon, Color.Plum, Color.LightSeaGreen };
        private static int s_nextResourceColor;

        /// <summary>
        /// Gives a new resource a color of its own (the next of a small palette).
        /// </summary>
        public static void ColorResource(Owner resource)
        {
            resource.HeaderAppearance.BackColor = s_resourceColors[s_nextResourceColor++ % s_resourceColors.Length];
        }

        /// <summary>
        /// Gets the first item that matches a value, or null.
        /// </summary>
        public static T FirstMatching<T>(this IEnumerable<T> items, Func<T, string, bool> match, string value) where T : class
        {
            foreach (T item in items)
            {
                if (item != null && match(item, value))
                    return item;
            }
            return null;
        }
    }
}
