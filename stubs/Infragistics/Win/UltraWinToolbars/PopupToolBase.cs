// Stand-in for the missing rest of the control library: the base of tools that open a popup.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>A tool that opens a popup; BeforeToolDropdown is raised before it opens.</summary>
	public abstract class PopupToolBase : ToolBase, IKeyTipProvider, IKeyTipContainer
	{
		/// <summary>Creates a popup tool with a key.</summary>
		protected PopupToolBase(string key) : base(key) { }

		/// <summary>Whether the popup is open.</summary>
		public bool IsOpen { get; internal set; }

		/// <summary>Raises BeforeToolDropdown; false when a handler cancels the drop down.</summary>
		internal bool OnBeforeDropdown() { return this.OnBeforeDropdown(null); }

		/// <summary>Raises BeforeToolDropdown for a popup opened over a control; false when cancelled.</summary>
		internal bool OnBeforeDropdown(Control sourceControl)
		{
			UltraToolbarsManager manager = this.ToolbarsManager;
			if (manager == null)
				return true;
			BeforeToolDropdownEventArgs e = new BeforeToolDropdownEventArgs(this, sourceControl);
			manager.OnBeforeToolDropdown(e);
			return !e.Cancel;
		}

		#region Key tips

		/// <summary>The key tip of the drop-down part of a split (segmented) button.</summary>
		public string KeyTipForSegmentedButton { get; set; }

		/// <summary>The key tip of the tool.</summary>
		public string KeyTip { get; set; }

		/// <summary>Whether the popup is being opened.</summary>
		internal bool IsOpening { get; set; }

		/// <summary>Whether the tool's button part is checked (a segmented state button; never here).</summary>
		internal bool Checked { get { return false; } }

		/// <summary>Whether the button is pressed: while its popup is open.</summary>
		internal bool IsPressed { get { return this.IsOpen; } }

		/// <summary>How the drop-down arrow shows: segmented when the tool shows as a split button.</summary>
		internal DropDownArrowStyle DropDownArrowStyleResolved
		{
			get { return this.DisplayDropDownArrowSegmented ? DropDownArrowStyle.Segmented : DropDownArrowStyle.Standard; }
		}

		/// <summary>Whether the drop-down arrow has a part of its own.</summary>
		internal bool IsSegmentedDropDownArrowStyle
		{
			get { DropDownArrowStyle style = this.DropDownArrowStyleResolved; return style == DropDownArrowStyle.Segmented || style == DropDownArrowStyle.SegmentedStateButton; }
		}

		/// <summary>The size of the drop-down arrow (larger with large images).</summary>
		internal ArrowUIElement.ArrowSize ArrowSize
		{
			get { return this.UseLargeImagesOnToolbarResolved ? ArrowUIElement.ArrowSize.Normal : ArrowUIElement.ArrowSize.Small; }
		}

		/// <summary>The caption shown (the key when no caption is set).</summary>
		internal string CaptionResolved { get { return this.SharedProps.Caption ?? this.Key; } }

		/// <summary>Whether the tool shows as a split button (a drop-down part beside its button part).</summary>
		internal bool DisplayDropDownArrowSegmented
		{
			get
			{
				foreach (ToolStripItem item in this.items)
					if (item is ToolStripSplitButton && item.Visible)
						return true;
				return false;
			}
		}

		/// <summary>Opens the popup of a shown item of the tool (after BeforeToolDropdown); true when it opened.</summary>
		internal bool DropDownOnKeyTipActivation(IKeyTipProvider provider)
		{
			foreach (ToolStripItem item in this.items)
			{
				ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
				if (dropDown == null || !dropDown.Visible || !dropDown.Enabled)
					continue;
				if (!this.OnBeforeDropdown(dropDown.Owner))
					return false;
				dropDown.ShowDropDown();
				return true;
			}
			return false;
		}

		/// <summary>Where the key tip of the drop-down part goes: under the middle of the shown item, on screen.</summary>
		internal void GetKeyTipForSegmentedButtonLocationInfo(out Point location, out ContentAlignment alignment)
		{
			alignment = ContentAlignment.TopCenter;
			location = Point.Empty;
			foreach (ToolStripItem item in this.items)
			{
				if (item.Owner == null || !item.Visible)
					continue;
				Rectangle bounds = item.Bounds;
				location = item.Owner.PointToScreen(new Point(bounds.Left + bounds.Width / 2, bounds.Bottom));
				return;
			}
		}

		bool IKeyTipProvider.Activate() { return this.DropDownOnKeyTipActivation(this); }

		bool IKeyTipProvider.Equals(IKeyTipProvider provider) { return this == provider; }

		ContentAlignment IKeyTipProvider.Alignment { get { return ContentAlignment.TopCenter; } }

		string IKeyTipProvider.AutoGeneratePrefix { get { return null; } }

		string IKeyTipProvider.Caption { get { return this.CaptionResolved; } }

		bool IKeyTipProvider.DeactivateParentContainersOnActivate { get { return false; } }

		IKeyTipContainer IKeyTipProvider.GetContainer() { return this; }

		bool IKeyTipProvider.IsEnabled { get { return this.EnabledResolved; } }

		bool IKeyTipProvider.IsVisible { get { return this.VisibleResolved && this.UIElement != null; } }

		string IKeyTipProvider.KeyTipValue { get { return this.KeyTip; } }

		Point IKeyTipProvider.Location
		{
			get
			{
				foreach (ToolStripItem item in this.items)
					if (item.Owner != null && item.Visible)
						return item.Owner.PointToScreen(new Point(item.Bounds.Left + item.Bounds.Width / 2, item.Bounds.Bottom));
				return Point.Empty;
			}
		}

		char IKeyTipProvider.Mnemonic { get { return Infragistics.Win.Utilities.GetFirstMnemonicChar(this.CaptionResolved); } }

		#endregion
	}
}
