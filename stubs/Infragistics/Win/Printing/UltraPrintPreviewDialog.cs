// Stand-in for the missing rest of the control library: a print preview window with a print button, a WinForms form around a print preview control.
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Infragistics.Win.Printing
{
	/// <summary>
	/// A print preview window: a tool strip (print, zoom, pages, close) over an
	/// <see cref="UltraPrintPreviewControl"/> showing the pages of <see cref="Document"/>;
	/// printing from it raises <see cref="Printing"/> first (a cancel stops it).
	/// </summary>
	/// <remarks>
	/// A form rather than a WinForms PrintPreviewDialog, so that its preview control (a child of
	/// the window, as callers look for it) is an <see cref="UltraPrintPreviewControl"/> and its
	/// print button goes through <see cref="Print"/>.
	/// </remarks>
	public class UltraPrintPreviewDialog : Form
	{
		private readonly UltraPrintPreviewControl preview = new UltraPrintPreviewControl();
		private readonly ToolStrip toolStrip = new ToolStrip();

		/// <summary>Creates a dialog.</summary>
		public UltraPrintPreviewDialog()
		{
			this.Text = "Print Preview";
			this.ShowInTaskbar = false;
			this.Size = new System.Drawing.Size(600, 700);
			this.preview.Dock = DockStyle.Fill;
			this.preview.AutoZoom = true;
			this.toolStrip.Dock = DockStyle.Top;
			this.toolStrip.Font = this.Font;
			this.AddButton("Print", delegate { this.Print(); });
			this.AddButton("Zoom In", delegate { this.preview.Zoom = this.preview.Zoom * 1.25; });
			this.AddButton("Zoom Out", delegate { this.preview.Zoom = this.preview.Zoom / 1.25; });
			this.AddButton("Previous Page", delegate { this.preview.StartPage = Math.Max(0, this.preview.StartPage - 1); });
			this.AddButton("Next Page", delegate { this.preview.StartPage = this.preview.StartPage + 1; });
			this.AddButton("Close", delegate { this.Close(); });
			this.Controls.Add(this.preview);
			this.Controls.Add(this.toolStrip);
		}

		/// <summary>Creates a dialog in a component container.</summary>
		public UltraPrintPreviewDialog(IContainer container) : this() { if (container != null) container.Add(this); }

		/// <summary>
		/// Enables the window again once shown: shown as a modal window opens (from its Shown
		/// handler), it is disabled with the other windows when that window's modal loop starts under Mono.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			this.BeginInvoke((MethodInvoker)delegate { this.Enabled = false; this.Enabled = true; });
		}

		private void AddButton(string text, EventHandler click)
		{
			ToolStripButton button = new ToolStripButton(text);
			button.Click += click;
			this.toolStrip.Items.Add(button);
		}

		/// <summary>Gets or sets the document previewed.</summary>
		public PrintDocument Document
		{
			get { return this.preview.Document; }
			set { this.preview.Document = value; }
		}

		/// <summary>Gets the preview control of the window.</summary>
		public UltraPrintPreviewControl PrintPreviewControl { get { return this.preview; } }

		/// <summary>Raised before the document is printed from the preview.</summary>
		public event PrintingEventHandler Printing;

		/// <summary>Raised after the document has been printed from the preview.</summary>
		public event EventHandler Printed;

		/// <summary>Prints the document, unless a <see cref="Printing"/> handler cancels.</summary>
		public void Print()
		{
			PrintingEventArgs e = new PrintingEventArgs();
			if (this.Printing != null)
				this.Printing(this, e);
			if (e.Cancel || this.Document == null)
				return;
			this.Document.Print();
			if (this.Printed != null)
				this.Printed(this, EventArgs.Empty);
		}
	}
}
