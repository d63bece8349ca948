// Stand-in for the missing rest of the control library: a toolbar.
using System.Drawing;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>A toolbar docked at a side of the form.</summary>
	public class UltraToolbar : UltraToolbarBase
	{
		private DockedPosition dockedPosition = DockedPosition.Top;

		/// <summary>Creates a toolbar with a key.</summary>
		public UltraToolbar(string key) : base(key) { }

		/// <summary>The side the toolbar is docked at.</summary>
		public DockedPosition DockedPosition
		{
			get { return this.dockedPosition; }
			set
			{
				this.dockedPosition = value;
				if (this.manager != null)
					this.manager.DirtyToolbars();
			}
		}

		/// <summary>The row of the toolbar in its dock area.</summary>
		public int DockedRow { get; set; }

		/// <summary>The column of the toolbar in its row.</summary>
		public int DockedColumn { get; set; }

		/// <summary>Whether the toolbar is the main menu bar.</summary>
		public bool IsMainMenuBar { get; set; }

		/// <summary>Where the toolbar floats.</summary>
		public Point FloatingLocation { get; set; }

		/// <summary>The size of the floating toolbar.</summary>
		public Size FloatingSize { get; set; }

		/// <summary>Whether the toolbar is listed in the toolbar list.</summary>
		public bool ShowInToolbarList { get; set; } = true;

		private UltraToolbar underlyingToolbar;

		/// <summary>The kind of toolbar.</summary>
		public ToolbarType ToolbarType { get { return ToolbarType.Normal; } }

		/// <summary>Whether the toolbar is the parent's copy of a merged MDI child's toolbar.</summary>
		internal bool IsMdiMergeToolbar { get; set; }

		/// <summary>Whether an MDI child's merge hides the toolbar.</summary>
		internal bool IsHiddenByMdiMerge { get; set; }

		/// <summary>Whether the toolbar waits to be docked for the first time.</summary>
		internal bool InitialDockPending { get; set; }

		/// <summary>The MDI child's toolbar this copy stands for, or null.</summary>
		internal UltraToolbar UnderlyingToolbar { get { return this.underlyingToolbar; } }

		/// <summary>Sets the MDI child's toolbar this copy stands for; the copy shows its tools.</summary>
		internal void InternalSetUnderlyingToolbar(UltraToolbar toolbar)
		{
			this.underlyingToolbar = toolbar;
			if (this.IsMdiMergeToolbar)
			{
				this.Tools.Clear();
				if (toolbar != null)
					foreach (ToolBase tool in toolbar.Tools)
						this.Tools.Add((ToolBase)tool.Clone());
			}
		}

		/// <summary>Shares the settings of another toolbar (an MDI merge copy shows as the child's).</summary>
		internal void InternalSetToolbarSettings(ToolbarSettings settings) { this.InternalSetSettings(settings); }

		/// <summary>The task pane toolbar whose header this toolbar is, or null.</summary>
		internal UltraTaskPaneToolbar OwningTaskPaneToolbar { get; set; }

		/// <summary>Whether the toolbar shows: visible and not hidden by an MDI merge.</summary>
		internal bool VisibleResolved { get { return this.Visible && !this.IsHiddenByMdiMerge; } }

		/// <summary>The type of the element that draws the toolbar.</summary>
		internal System.Type UIElementType { get { return typeof(UIElement); } }

		/// <summary>Before a merge, the toolbar's merged state is cleared.</summary>
		internal void OnBeforeMdiMerge()
		{
			if (this.IsMdiMergeToolbar)
				this.IsHiddenByMdiMerge = true;
		}

		/// <summary>A copy of the toolbar (key, place and copies of its tools).</summary>
		public UltraToolbar Clone()
		{
			UltraToolbar copy = new UltraToolbar(this.Key);
			copy.Text = this.Text;
			copy.dockedPosition = this.dockedPosition;
			copy.DockedRow = this.DockedRow;
			copy.DockedColumn = this.DockedColumn;
			copy.IsMainMenuBar = this.IsMainMenuBar;
			copy.FloatingLocation = this.FloatingLocation;
			copy.FloatingSize = this.FloatingSize;
			foreach (ToolBase tool in this.Tools)
				copy.Tools.Add((ToolBase)tool.Clone());
			return copy;
		}
	}
}
