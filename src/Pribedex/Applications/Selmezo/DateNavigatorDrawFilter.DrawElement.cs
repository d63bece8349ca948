using Infragistics.Win;

namespace Pribedex.Applications.Selmezo
{
    public partial class DateNavigatorDrawFilter
    {
        /// <summary>
        /// Called for the phases GetPhasesToFilter asks for (the navigator's dependent text
        /// elements, before drawing). Returns false, so the element goes on with its own drawing.
        /// </summary>
        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            return false;
        }
    }
}
