// Stand-in for the missing rest of the control library: the control that shows the tabs of a tab group.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>The control that shows the row of tabs of a tab group: one button a tab, the active one pressed.</summary>
	internal class MdiTabGroupControl : Control, IUltraControlElement
	{
		private readonly MdiTabGroup tabGroup;
		private MdiTabGroupUIElement mainElement;

		/// <summary>Creates the control of a group.</summary>
		internal MdiTabGroupControl(MdiTabGroup tabGroup)
		{
			this.tabGroup = tabGroup;
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		/// <summary>The group the control shows.</summary>
		internal MdiTabGroup TabGroup { get { return this.tabGroup; } }

		/// <summary>The main element of the control.</summary>
		UIElement IUltraControlElement.MainUIElement
		{
			get
			{
				if (this.mainElement == null)
				{
					this.mainElement = new MdiTabGroupUIElement(this);
					this.mainElement.Rect = this.ClientRectangle;
				}
				return this.mainElement;
			}
		}

		/// <summary>Draws a tab for each tab of the group, the active one raised.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(SystemColors.Control);
			int x = 2;
			UltraTabbedMdiManager manager = this.tabGroup.Manager;
			foreach (MdiTab tab in this.tabGroup.Tabs)
			{
				string text = tab.Text ?? string.Empty;
				int width = TextRenderer.MeasureText(text, this.Font).Width + 12;
				Rectangle r = new Rectangle(x, 2, width, this.Height - 4);
				bool active = manager != null && manager.ActiveTab == tab;
				e.Graphics.FillRectangle(active ? SystemBrushes.Window : SystemBrushes.ControlLight, r);
				e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
				TextRenderer.DrawText(e.Graphics, text, this.Font, r, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
				x += width + 2;
			}
			base.OnPaint(e);
		}

		/// <summary>A click on a tab activates its form.</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			int x = 2;
			foreach (MdiTab tab in this.tabGroup.Tabs)
			{
				int width = TextRenderer.MeasureText(tab.Text ?? string.Empty, this.Font).Width + 12;
				if (e.X >= x && e.X < x + width)
				{
					tab.Activate();
					break;
				}
				x += width + 2;
			}
		}

		/// <summary>Lets go of the main element.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.mainElement != null)
			{
				this.mainElement.Dispose();
				this.mainElement = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>The main element of a tab group control.</summary>
		private sealed class MdiTabGroupUIElement : ControlUIElementBase
		{
			internal MdiTabGroupUIElement(Control control) : base(control) { }
		}
	}
}
