using Infragistics.Win;

namespace Pribedex.Applications.Selmezo
{
    public partial class GridDrawFilter
    {
        /// <summary>
        /// The list grids' texts and cells are drawn as the grid draws them: false keeps the
        /// default drawing of every filtered element (as the print draw filter does).
        /// </summary>
        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            return false;
        }
    }
}
