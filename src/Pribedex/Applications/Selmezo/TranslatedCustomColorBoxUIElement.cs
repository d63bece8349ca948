using System;
using Infragistics.Win;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main element of the colour pickers' colour box; the program puts it in place of the
    /// box's own element (the box shows the colour swatches, with no texts to translate here).
    /// </summary>
    public class TranslatedCustomColorBoxUIElement : CustomColorBoxUIElement
    {
        /// <summary>
        /// Initializes a new element for the given colour box.
        /// </summary>
        /// <param name="box">The colour box.</param>
        public TranslatedCustomColorBoxUIElement(CustomColorBox box)
            : base(box)
        {
        }
    }
}
