// Stand-in for the missing rest of the control library: an item of an explorer bar group.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>An item of a group: a text, an optional check state, and whether it is the active item.</summary>
	public class UltraExplorerBarItem : KeyedSubObjectBase
	{
		private string text = string.Empty;
		private bool isChecked;
		private UltraExplorerBarItemSettings settings;
		internal UltraExplorerBarGroup group;

		/// <summary>Creates an item.</summary>
		public UltraExplorerBarItem() { }

		/// <summary>Creates an item with a key.</summary>
		public UltraExplorerBarItem(string key) : base(key) { }

		/// <summary>The text of the item.</summary>
		public string Text { get { return this.text; } set { this.text = value ?? string.Empty; this.Invalidate(); } }

		/// <summary>The group of the item.</summary>
		public UltraExplorerBarGroup Group { get { return this.group; } }

		/// <summary>The explorer bar of the item.</summary>
		public UltraExplorerBar ExplorerBar { get { return this.group == null ? null : this.group.ExplorerBar; } }

		/// <summary>The settings of the item.</summary>
		public UltraExplorerBarItemSettings Settings { get { return this.settings ?? (this.settings = new UltraExplorerBarItemSettings()); } }

		/// <summary>The index of the item in its group.</summary>
		public int Index { get { return this.group == null ? -1 : this.group.Items.IndexOf(this); } }

		/// <summary>Whether the item is checked (state button items).</summary>
		public bool Checked { get { return this.isChecked; } set { this.isChecked = value; this.Invalidate(); } }

		/// <summary>Whether the item is the active item; setting it activates the item.</summary>
		public bool Active
		{
			get { return this.ExplorerBar != null && this.ExplorerBar.ActiveItem == this; }
			set
			{
				UltraExplorerBar bar = this.ExplorerBar;
				if (bar == null)
					return;
				if (value)
					bar.ActiveItem = this;
				else if (bar.ActiveItem == this)
					bar.ActiveItem = null;
			}
		}

		/// <summary>Whether the item can be clicked.</summary>
		public bool EnabledResolved
		{
			get
			{
				if (this.settings != null && this.settings.Enabled == DefaultableBoolean.False)
					return false;
				return this.group == null || this.group.EnabledResolved;
			}
		}

		/// <summary>The settings that apply to the item.</summary>
		internal ItemSettingsResolved SettingsResolved { get { return new ItemSettingsResolved(this); } }

		/// <summary>The row of the item in its group.</summary>
		internal int VirtualRow { get { return this.Index; } }

		/// <summary>The place of the item in its group's item area.</summary>
		internal System.Drawing.Rectangle VirtualRect
		{
			get
			{
				UltraExplorerBar bar = this.ExplorerBar;
				if (bar == null)
					return System.Drawing.Rectangle.Empty;
				int width = System.Math.Max(0, bar.ClientSize.Width - bar.MarginsResolved.Left - bar.MarginsResolved.Right);
				return new System.Drawing.Rectangle(0, this.Index * bar.ItemHeight, width, bar.ItemHeight);
			}
		}

		/// <summary>The element of the item, or null when it is not shown.</summary>
		internal UIElement UIElement
		{
			get
			{
				UltraExplorerBar bar = this.ExplorerBar;
				return bar == null || bar.UIElement == null ? null : bar.UIElement.GetDescendant(typeof(ItemUIElementBase), this);
			}
		}

		/// <summary>Whether the item is where a dragged item would be dropped.</summary>
		internal bool IsDropHighlightItem { get { return this.ExplorerBar != null && this.ExplorerBar.ItemDragDropInfo.DropItem == this; } }

		/// <summary>Whether the item may be activated.</summary>
		internal bool IsActivateable { get { return this.EnabledResolved; } }

		private void Invalidate()
		{
			if (this.ExplorerBar != null)
				this.ExplorerBar.Invalidate();
		}

		/// <summary>The text of the item.</summary>
		public override string ToString() { return this.text; }
	}
}
