using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A specialized version of the <see cref="Infragistics.Win.SelectionStrategyExtendedAutoDrag"/> class for the UltraWinSchedule.
	/// </summary>
	public class SelectionStrategyExtendedAutoDrag : Infragistics.Win.SelectionStrategyExtendedAutoDrag
	{
		#region Constructor
		/// <summary>
		/// Specialized constructor for instantiating an instance of the SelectionStrategyExtendedAutoDrag object.
		/// </summary>
		/// <param name="selectionManager"></param>
		public SelectionStrategyExtendedAutoDrag( ISelectionManager selectionManager )
			: base( selectionManager )
		{
		}
		#endregion

		#region SetPivotItemOnMouseUp
		/// <summary>
		/// Indicates whether the Pivot Item is set on the Mouse Up. False by default.
		/// </summary>
		protected override bool SetPivotItemOnMouseUp
		{
			// Returning false keeps the selection anchor where the mouse went down, so releasing
			// the button never moves it.
			get { return false; }
		}
		#endregion

		#region CallMouseUpAfterDragEnd
		/// <summary>
		/// Indicates whether we want to call MouseUp after the end of the Drag operation. False by default.
		/// </summary>
		protected override bool CallMouseUpAfterDragEnd
		{
			// Returning false means no mouse-up handling runs once a drag ends, so a drag of the
			// selected items finishes without the button release also being treated as a click on
			// the item.
			get { return false; }
		}
		#endregion
	}
}
