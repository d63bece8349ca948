using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Represents the UI element for the header in a card area
	/// </summary>
	public class CardLabelUIElement : HeaderUIElement
	{
		#region Constructor

		/// <summary>
		/// Initializes a new <see cref="CardLabelUIElement"/>
		/// </summary>
		/// <param name="parent">Parent UIElement</param>
		public CardLabelUIElement( UIElement parent ) : base( parent )
		{
		}

		#endregion Constructor

		#region Base Class Overrides

        #region DrawTheme
        /// <summary>
        /// Override of the DrawTheme method in the UIElement class
        /// </summary>
        /// <param name="drawParams"></param>
        /// <returns></returns>
        protected override bool DrawTheme(ref UIElementDrawParams drawParams)
        {
            // Only draw the theme when the XP themed header style is in use
            if ( this.HeaderStyle == Infragistics.Win.HeaderStyle.XPThemed )
                return base.DrawTheme(ref drawParams);
            else
                return false;
        }
        #endregion //DrawTheme

		#region SelectableItem

		/// <summary>
		/// Gets the selectable item associated with this UIElement.
		/// </summary>
		public override Infragistics.Shared.ISelectableItem SelectableItem
		{
			get
			{
				UltraGridBand		band = null;
				UltraGridColumn		column = null;
                    
				// The assignments inside the condition guard the chain Header, Column and Band
				// against null before any of them is used.
				if ( null != this.Header &&
					null != ( column = this.Header.Column ) &&
					null != ( band = column.Band ) )
				{
					// Check if this label element is in header area or card area.
					// Since spanned cells are surfaced as cells for card labels, we need 
					// to return those cells from the selectable items to aid in card label
					// sizing.
					// 
					if ( ! band.AreColumnHeadersInSeparateLayoutArea )					
					{
                        // The second argument allows the row to be found from an ancestor's
                        // context. If no row is found, the code falls back to the base selectable
                        // item.
                        UltraGridRow row = (UltraGridRow)this.GetContext(typeof(UltraGridRow), true);
                        if (null != row)
                            return row.Cells[column];
					}
				}

				return base.SelectableItem;
			}
		}

		#endregion SelectableItem

		#endregion Base Class Overrides
	
		#region Private Properties

		#region Band

		internal UltraGridBand Band
		{
			get
			{
				// This resolves to null when the label is not inside a CardAreaUIElement.
				CardAreaUIElement cardAreaElement = this.GetAncestor( typeof( CardAreaUIElement ) ) as CardAreaUIElement;
				return cardAreaElement != null ? cardAreaElement.Band : null;
			}
		}

		#endregion Band

		#endregion Private Properties

    }
}
