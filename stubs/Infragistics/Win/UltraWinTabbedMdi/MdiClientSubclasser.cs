// Stand-in for the missing rest of the control library: draws the border the tabbed MDI manager gives the MDI client area.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>Draws the border the tabbed MDI manager gives the MDI client area (a solid line in its border color).</summary>
	internal sealed class MdiClientSubclasser
	{
		private readonly UltraTabbedMdiManager manager;
		private readonly MdiClient client;

		internal MdiClientSubclasser(UltraTabbedMdiManager manager, MdiClient client)
		{
			this.manager = manager;
			this.client = client;
			client.Paint += this.OnClientPaint;
		}

		/// <summary>Redraws the client so its border follows the manager's border style.</summary>
		internal void VerifyBorderStyle()
		{
			if (!this.client.IsDisposed)
				this.client.Invalidate();
		}

		/// <summary>Stops drawing the border.</summary>
		internal void Release() { this.client.Paint -= this.OnClientPaint; }

		private void OnClientPaint(object sender, PaintEventArgs e)
		{
			if (this.manager.BorderStyle != MdiClientBorderStyle.Solid && this.manager.BorderStyle != MdiClientBorderStyle.Single)
				return;
			Color color = this.manager.BorderColor.IsEmpty ? SystemColors.ControlDark : this.manager.BorderColor;
			using (Pen pen = new Pen(color))
				e.Graphics.DrawRectangle(pen, 0, 0, this.client.ClientSize.Width - 1, this.client.ClientSize.Height - 1);
		}
	}
}
