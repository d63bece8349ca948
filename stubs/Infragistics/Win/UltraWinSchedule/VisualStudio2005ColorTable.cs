// Stand-in for the missing rest of the control library: the colours of the Visual Studio 2005 look of the schedule controls.
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The colours of the Visual Studio 2005 look of the schedule controls.</summary>
	internal static class VisualStudio2005ColorTable
	{
		private static readonly ColorTable colors = new ColorTable();

		/// <summary>The colours of the current scheme.</summary>
		public static ColorTable Colors { get { return colors; } }

		/// <summary>The colours of the Visual Studio 2005 look of the schedule controls.</summary>
		public class ColorTable : VisualStudioBaseColorTable
		{
			/// <summary>Tool border.</summary>
			public Color ToolBorder { get { return Color.FromArgb(75, 75, 111); } }
			/// <summary>Light end of the pressed highlight gradient.</summary>
			public Color HighlightMouseDownGradientLight { get { return Color.FromArgb(152, 181, 226); } }
			/// <summary>Light end of the highlight gradient.</summary>
			public Color HighlightNotPressedGradientLight { get { return Color.FromArgb(193, 210, 238); } }
			/// <summary>Dark end of the dock tab area gradient.</summary>
			public Color DockManagerTabAreaGradientDark { get { return Color.FromArgb(228, 226, 213); } }
			/// <summary>Light end of the dock tab area gradient.</summary>
			public Color DockManagerTabAreaGradientLight { get { return Color.FromArgb(243, 243, 247); } }
			/// <summary>Dark end of the toolbar gradient.</summary>
			public Color ToolbarGradientDark { get { return Color.FromArgb(229, 229, 215); } }
			/// <summary>Light end of the toolbar gradient.</summary>
			public Color ToolbarGradientLight { get { return Color.FromArgb(250, 250, 253); } }
			/// <summary>Back colour of toolbox group headers.</summary>
			public Color ToolboxGroupHeaderBackColor { get { return Color.FromArgb(221, 221, 221); } }
		}
	}
}
