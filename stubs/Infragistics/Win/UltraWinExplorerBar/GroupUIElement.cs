// Stand-in for the missing rest of the control library: the element of an explorer bar group.
using System.Drawing;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The element of a group: its header band with the group's text.</summary>
	public class GroupUIElement : UIElement
	{
		/// <summary>Creates the element of a group.</summary>
		public GroupUIElement(UIElement parent, UltraExplorerBarGroup group) : base(parent) { this.InitializeElement(group); }

		/// <summary>Ties the element to a group.</summary>
		internal void InitializeElement(UltraExplorerBarGroup group) { this.PrimaryContext = group; }

		/// <summary>The group.</summary>
		public UltraExplorerBarGroup Group { get { return this.PrimaryContext as UltraExplorerBarGroup; } }

		/// <summary>The explorer bar.</summary>
		public UltraExplorerBar ExplorerBar { get { return this.Control as UltraExplorerBar; } }

		/// <summary>Draws the header band and the group's text.</summary>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			UltraExplorerBarGroup group = this.Group;
			if (group == null)
				return;
			Rectangle header = new Rectangle(this.Rect.X, this.Rect.Y, this.Rect.Width, group.HeaderHeight);
			drawParams.Graphics.FillRectangle(SystemBrushes.Control, header);
			drawParams.DrawString(header, group.Text, false, false);
		}
	}
}
