// Stand-in for the missing rest of the control library: a print preview control, a WinForms PrintPreviewControl.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Printing
{
	/// <summary>
	/// Shows the pages of a print document. The pages of the library's own documents are drawn by
	/// the document itself (<see cref="UltraPrintDocument"/>), so the preview needs no printer.
	/// </summary>
	public class UltraPrintPreviewControl : PrintPreviewControl
	{
		private List<Image> pages;
		private System.Drawing.Printing.PrintDocument pagesDocument;

		/// <summary>Builds the preview pages again.</summary>
		public void GeneratePreview(bool reloadDocument)
		{
			this.pages = null;
			this.InvalidatePreview();
			this.Invalidate();
		}

		/// <summary>Draws the pages (from <see cref="PrintPreviewControl.StartPage"/>, <see cref="PrintPreviewControl.Columns"/> across), scaled to fit or by the zoom.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			UltraPrintDocument document = this.Document as UltraPrintDocument;
			if (document == null)
			{
				base.OnPaint(e);
				return;
			}
			if (this.pages == null || this.pagesDocument != document)
			{
				this.pagesDocument = document;
				this.pages = document.RenderPages();
			}
			e.Graphics.Clear(SystemColors.AppWorkspace);
			if (this.pages.Count == 0)
				return;
			int columns = Math.Max(1, this.Columns);
			int first = Math.Min(Math.Max(0, this.StartPage), this.pages.Count - 1);
			Size pageSize = this.pages[0].Size;
			const int gap = 10;
			double zoom = this.Zoom;
			if (this.AutoZoom)
				zoom = Math.Min((this.ClientSize.Width - gap * (columns + 1)) / (double)(pageSize.Width * columns),
					(this.ClientSize.Height - 2 * gap) / (double)pageSize.Height);
			zoom = Math.Max(0.05, zoom);
			// The zoom worked out is kept (still fitting), so that zooming in or out starts from it.
			if (this.AutoZoom && zoom != this.Zoom)
			{
				this.Zoom = zoom;
				this.AutoZoom = true;
			}
			int width = (int)(pageSize.Width * zoom), height = (int)(pageSize.Height * zoom);
			for (int i = 0; i < columns && first + i < this.pages.Count; i++)
			{
				Rectangle r = new Rectangle(gap + i * (width + gap), gap, width, height);
				e.Graphics.FillRectangle(Brushes.White, r);
				e.Graphics.DrawImage(this.pages[first + i], r);
				e.Graphics.DrawRectangle(Pens.Black, r);
			}
		}
	}
}
