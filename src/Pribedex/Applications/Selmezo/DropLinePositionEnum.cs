using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

namespace Pribedex.Applications.Selmezo
{
    ///<summary>
    ///Specifies the position for the DropLine indicator. 
    ///The values can be combined to obtain more than one option. 
    ///</summary>
    [Flags]
    public enum DropLinePositionEnum
    {
        ///<summary>
        ///No indicator is drawn.
        ///</summary>
        None = 0,
        ///<summary>
        ///Indicator drawn over a node. 
        ///</summary>
        OnNode = 1,
        ///<summary>
        ///Indicator drawn above a node. 
        ///</summary>
        AboveNode = 2,
        ///<summary>
        ///Indicator drawn below a node.
        ///</summary>
        BelowNode = 4,
        ///<summary>
        ///Indicator drawn over a node, above or below a node. 
        ///Equals <see cref="OnNode"/> and <see cref="AboveNode"/> 
        ///and <see cref="BelowNode"/>.
        ///</summary>
        All = OnNode | AboveNode | BelowNode
    }
}
