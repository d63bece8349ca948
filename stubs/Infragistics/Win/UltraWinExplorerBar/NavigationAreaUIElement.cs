// Stand-in for the missing rest of the control library: the area of the navigation pane that lists the group headers.
using System.Drawing;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The area of the navigation pane that lists the headers of the groups, one under another.</summary>
	public class NavigationAreaUIElement : UIElement
	{
		/// <summary>Creates the area.</summary>
		public NavigationAreaUIElement(UIElement parent) : base(parent) { }

		private UltraExplorerBar ExplorerBar { get { return this.Control as UltraExplorerBar; } }

		/// <summary>Draws the header of each shown group.</summary>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			UltraExplorerBar bar = this.ExplorerBar;
			if (bar == null)
				return;
			int y = this.Rect.Top;
			foreach (UltraExplorerBarGroup group in bar.VisibleGroups)
			{
				Rectangle header = new Rectangle(this.Rect.Left, y, this.Rect.Width, group.HeaderHeight);
				if (header.Bottom > this.Rect.Bottom)
					break;
				drawParams.Graphics.FillRectangle(group.Selected ? SystemBrushes.ControlLight : SystemBrushes.Control, header);
				drawParams.DrawString(header, group.Text, false, false);
				y = header.Bottom;
			}
		}
	}
}
