// Stand-in for the missing rest of the control library: what an editor is measured for.
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>What an editor is measured for: the owner and context, the graphics and the limits.</summary>
	public struct EditorSizeInfo
	{
		/// <summary>The owner.</summary>
		public EmbeddableEditorOwnerBase Owner;
		/// <summary>The owner context.</summary>
		public object OwnerContext;
		/// <summary>The value measured.</summary>
		public object Value;
		/// <summary>The graphics to measure with, or null.</summary>
		public Graphics Graphics;
		/// <summary>The widest the editor may be (0 = no limit).</summary>
		public int MaxWidth;
		/// <summary>The tallest the editor may be (0 = no limit).</summary>
		public int MaxHeight;
		/// <summary>True to measure the edit elements too.</summary>
		public bool IncludeEditElements;
		/// <summary>True to measure the borders too.</summary>
		public bool IncludeBorders;
	}
}
