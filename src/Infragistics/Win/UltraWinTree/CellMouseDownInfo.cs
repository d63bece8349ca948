/*
 * Bundles one cell mouse-down (mouse arguments, the target cell element and where the point
 * landed) into a single object; only the two writable flags can change after construction.
 */
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Used to pass along information about a mouse down event where the cell being acted on may enter into ClickCell or EditMode
	/// </summary>
	internal class CellMouseDownInfo
	{
		#region Member Variables

		private MouseEventArgs mouseEventArgs;
		private UltraTreeNodeCellUIElement cellElement;
		private bool pointInEditArea;
		private bool pointInButtonArea;
		/// <summary>
		/// eatMessage and notifyParentElement both start false and change only through their
		/// setters.
		/// </summary>
		private bool eatMessage;
		private bool notifyParentElement;

		#endregion // Member Variables
	
		#region Constructor

		internal CellMouseDownInfo( EmbeddableMouseDownEventArgs e, bool pointInEditArea )
		{
			// Walks up from the embeddable element to its enclosing cell element; the as cast
			// leaves cellElement null unless that ancestor is an UltraTreeNodeCellUIElement.
			this.cellElement = ((UIElement)e.EmbeddableElement).GetAncestor( typeof( UltraTreeNodeCellUIElement ) ) as UltraTreeNodeCellUIElement;
			this.mouseEventArgs = e.MouseArgs;
			// Button-area information comes from the embeddable event arguments.
			this.pointInButtonArea = e.IsButton;
			this.pointInEditArea = pointInEditArea;
		}

		internal CellMouseDownInfo( MouseEventArgs e, UltraTreeNodeCellUIElement cellElement, bool pointInEditArea )
		{
			this.cellElement = cellElement;
			this.mouseEventArgs = e;
			// This overload has no embeddable button information, so PointInButtonArea is always
			// false here.
			this.pointInButtonArea = false;
			this.pointInEditArea = pointInEditArea;		
		}

		#endregion // Constructor

		#region Properties

		internal MouseEventArgs MouseEventArgs
		{
			get
			{
				return this.mouseEventArgs;
			}
		}

		internal UltraTreeNodeCellUIElement CellElement
		{
			get
			{
				return this.cellElement;
			}
		}

		internal bool PointInEditArea
		{
			get
			{
				return this.pointInEditArea;
			}
		}

		internal bool PointInButtonArea
		{
			get
			{
				return this.pointInButtonArea;
			}
		}

		internal bool EatMessage
		{
			get
			{
				return this.eatMessage;
			}
			set
			{
				this.eatMessage = value;
			}
		}

		internal bool NotifyParentElement
		{
			get
			{
				return this.notifyParentElement;
			}
			set
			{
				this.notifyParentElement = value;
			}
		}

		#endregion // Properties
	}
}
