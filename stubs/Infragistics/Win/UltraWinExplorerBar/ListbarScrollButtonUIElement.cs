// Stand-in for the missing rest of the control library: the up and down buttons that scroll the items of a listbar group.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>A button that scrolls the items of its group one row up or down.</summary>
	public class ListbarScrollButtonUIElement : UIElement
	{
		/// <summary>Creates a scroll button.</summary>
		public ListbarScrollButtonUIElement(UIElement parent, ScrollButton scrollButtonType) : base(parent)
		{
			this.ScrollButtonType = scrollButtonType;
		}

		/// <summary>Whether the button scrolls up or down.</summary>
		public ScrollButton ScrollButtonType { get; set; }

		/// <summary>The time between repeats while the button is held, in milliseconds.</summary>
		public int AutoRepeatDelay { get; set; } = 100;

		/// <summary>The time before the first repeat, in milliseconds.</summary>
		public int InitialAutoRepeatDelay { get; set; } = 400;

		/// <summary>Sets the direction and the repeat times.</summary>
		internal void Initialize(ScrollButton scrollButtonType, int autoRepeatDelay, int initialAutoRepeatDelay)
		{
			this.ScrollButtonType = scrollButtonType;
			this.AutoRepeatDelay = autoRepeatDelay;
			this.InitialAutoRepeatDelay = initialAutoRepeatDelay;
		}

		private UltraExplorerBarGroup Group { get { return this.GetContext(typeof(UltraExplorerBarGroup), true) as UltraExplorerBarGroup; } }

		/// <summary>Enables the button only when its group can scroll that way.</summary>
		internal void VerifyEnabledState()
		{
			UltraExplorerBarGroup group = this.Group;
			this.Enabled = group != null && (this.ScrollButtonType == ScrollButton.Up ? group.ItemScrollPosition > 0 : !group.IsLastItemFullyVisible);
		}

		/// <summary>Draws the arrow button.</summary>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			ControlPaint.DrawScrollButton(drawParams.Graphics, this.Rect, this.ScrollButtonType, this.Enabled ? ButtonState.Normal : ButtonState.Inactive);
		}

		/// <summary>Scrolls the group's items one row.</summary>
		protected override void OnClick()
		{
			UltraExplorerBarGroup group = this.Group;
			if (group == null || !this.Enabled)
				return;
			group.ItemScrollPosition += this.ScrollButtonType == ScrollButton.Up ? -1 : 1;
		}
	}
}
