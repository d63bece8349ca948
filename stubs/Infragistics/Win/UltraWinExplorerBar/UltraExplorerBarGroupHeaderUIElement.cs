// Stand-in for the missing rest of the control library: the header of an explorer bar group.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The header of a group: its text; a click expands or collapses the group.</summary>
	public class UltraExplorerBarGroupHeaderUIElement : UIElement
	{
		/// <summary>Creates the header.</summary>
		public UltraExplorerBarGroupHeaderUIElement(UIElement parent) : base(parent) { }

		private UltraExplorerBarGroup Group { get { return this.GetContext(typeof(UltraExplorerBarGroup), true) as UltraExplorerBarGroup; } }

		/// <summary>Draws the group's text.</summary>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			if (this.Group != null)
				drawParams.DrawString(this.Rect, this.Group.Text, false, false);
		}

		/// <summary>Expands or collapses the group.</summary>
		protected override void OnClick()
		{
			if (this.Group != null && this.Group.EnabledResolved)
				this.Group.Expanded = !this.Group.Expanded;
		}
	}
}
