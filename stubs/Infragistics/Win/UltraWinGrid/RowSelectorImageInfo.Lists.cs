// Stand-in for the missing rest of the control library: the images the row selectors show (kept as set).
using System.Drawing;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The images the row selectors show; each keeps its value.</summary>
	partial class RowSelectorImageInfo
	{
		/// <summary>Image of the active row.</summary>
		public Image ActiveRowImage { get; set; }
		/// <summary>Image of a row whose data changed.</summary>
		public Image DataChangedImage { get; set; }
		/// <summary>Image of the active row whose data changed.</summary>
		public Image ActiveAndDataChangedImage { get; set; }
	}
}
