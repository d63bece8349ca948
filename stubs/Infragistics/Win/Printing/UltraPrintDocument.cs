// Stand-in for the missing rest of the control library: a print document with a header, footer and page body, a WinForms PrintDocument.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace Infragistics.Win.Printing
{
	/// <summary>
	/// A print document whose pages show its <see cref="Header"/>, <see cref="Footer"/> and
	/// <see cref="PageBody"/> (texts and a background image).
	/// </summary>
	public class UltraPrintDocument : PrintDocument
	{
		private readonly PrintSection header = new PrintSection();
		private readonly PrintSection footer = new PrintSection();
		private readonly PrintSection pageBody = new PrintSection();

		/// <summary>Creates a document.</summary>
		public UltraPrintDocument() { }

		/// <summary>The page area left for the content: the margin bounds less the header and footer (none set here: the size given).</summary>
		public Size CalculateAvailablePageSize(Size marginBoundsSize)
		{
			return marginBoundsSize;
		}

		/// <summary>Creates a document in a component container.</summary>
		public UltraPrintDocument(IContainer container) { if (container != null) container.Add(this); }

		/// <summary>Gets the page header.</summary>
		public PrintSection Header { get { return this.header; } }

		/// <summary>Gets the page footer.</summary>
		public PrintSection Footer { get { return this.footer; } }

		/// <summary>Gets the page body.</summary>
		public PrintSection PageBody { get { return this.pageBody; } }

		/// <summary>Gets or sets whether pages print in colour or grey.</summary>
		public ColorRenderMode PrintColorStyle
		{
			get { return this.printColorStyle; }
			set { this.printColorStyle = value; this.DefaultPageSettings.Color = value != ColorRenderMode.GrayScale; }
		}
		private ColorRenderMode printColorStyle;

		/// <summary>Gets whether the document is printing.</summary>
		public bool IsPrinting { get; private set; }

		/// <summary>Gets or sets the key under which settings are saved.</summary>
		public string SettingsKey { get; set; } = string.Empty;

		/// <summary>Saves the page settings (margins, landscape, colour) to a file.</summary>
		public void SaveAsBinary(string fileName)
		{
			PageSettings s = this.DefaultPageSettings;
			using (BinaryWriter w = new BinaryWriter(File.Create(fileName)))
			{
				w.Write(s.Landscape);
				w.Write(s.Color);
				w.Write(s.Margins.Left); w.Write(s.Margins.Top); w.Write(s.Margins.Right); w.Write(s.Margins.Bottom);
				w.Write(this.header.TextCenter); w.Write(this.footer.TextCenter);
			}
		}

		/// <summary>Loads page settings saved by <see cref="SaveAsBinary"/>.</summary>
		public void LoadFromBinary(string fileName)
		{
			using (BinaryReader r = new BinaryReader(File.OpenRead(fileName)))
			{
				PageSettings s = this.DefaultPageSettings;
				s.Landscape = r.ReadBoolean();
				s.Color = r.ReadBoolean();
				s.Margins = new Margins(r.ReadInt32(), r.ReadInt32(), r.ReadInt32(), r.ReadInt32());
				this.header.TextCenter = r.ReadString();
				this.footer.TextCenter = r.ReadString();
			}
		}

		/// <summary>Saves the settings under <see cref="SettingsKey"/> in the user's application data.</summary>
		public void SaveComponentSettings()
		{
			// With no printer installed, page settings cannot be read back: nothing to keep.
			if (!this.PrinterSettings.IsValid)
				return;
			this.SaveAsBinary(this.SettingsFile);
		}

		/// <summary>Loads the settings saved under <see cref="SettingsKey"/>, when there are any.</summary>
		public void LoadComponentSettings()
		{
			if (File.Exists(this.SettingsFile))
				this.LoadFromBinary(this.SettingsFile);
		}

		private string SettingsFile
		{
			get
			{
				string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PrintSettings");
				Directory.CreateDirectory(dir);
				return Path.Combine(dir, (this.SettingsKey.Length > 0 ? this.SettingsKey : "UltraPrintDocument") + ".bin");
			}
		}

		/// <summary>Marks the document as printing.</summary>
		protected override void OnBeginPrint(PrintEventArgs e)
		{
			this.IsPrinting = true;
			base.OnBeginPrint(e);
		}

		/// <summary>Marks the document as not printing.</summary>
		protected override void OnEndPrint(PrintEventArgs e)
		{
			base.OnEndPrint(e);
			this.IsPrinting = false;
		}

		/// <summary>Draws the header, footer and page body, then lets handlers draw the rest.</summary>
		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			this.DrawPageFrame(e.Graphics, e.MarginBounds);
			base.OnPrintPage(e);
		}

		/// <summary>Draws the header, footer and page body in the margin bounds; returns the body's bounds.</summary>
		internal Rectangle DrawPageFrame(Graphics graphics, Rectangle bounds)
		{
			int top = DrawSection(graphics, this.header, bounds, true);
			int bottom = DrawSection(graphics, this.footer, bounds, false);
			Rectangle body = new Rectangle(bounds.Left, bounds.Top + top, bounds.Width, bounds.Height - top - bottom);
			if (this.pageBody.HasAppearance && this.pageBody.Appearance.ImageBackground != null)
				graphics.DrawImage(this.pageBody.Appearance.ImageBackground, body);
			return body;
		}

		/// <summary>
		/// Prints the document into pictures of its pages, as the preview shows them: the page
		/// size and margins of the default page settings (a Letter page with inch margins where
		/// no printer is installed to give them), without a printer.
		/// </summary>
		internal System.Collections.Generic.List<Image> RenderPages()
		{
			Rectangle pageBounds = new Rectangle(0, 0, 850, 1100);
			Margins margins = new Margins(100, 100, 100, 100);
			if (this.PrinterSettings.IsValid)
			{
				pageBounds = this.DefaultPageSettings.Bounds;
				margins = this.DefaultPageSettings.Margins;
			}
			Rectangle marginBounds = new Rectangle(margins.Left, margins.Top,
				pageBounds.Width - margins.Left - margins.Right, pageBounds.Height - margins.Top - margins.Bottom);
			System.Collections.Generic.List<Image> pages = new System.Collections.Generic.List<Image>();
			PrintEventArgs printArgs = new PrintEventArgs();
			this.OnBeginPrint(printArgs);
			if (printArgs.Cancel)
				return pages;
			try
			{
				bool more = true;
				// A bound on the pages, so that a document that never ends stops.
				while (more && pages.Count < 500)
				{
					Bitmap page = new Bitmap(pageBounds.Width, pageBounds.Height);
					page.SetResolution(100, 100);
					using (Graphics g = Graphics.FromImage(page))
					{
						g.Clear(Color.White);
						PrintPageEventArgs e = new PrintPageEventArgs(g, marginBounds, pageBounds, this.DefaultPageSettings);
						this.OnPrintPage(e);
						more = e.HasMorePages && !e.Cancel;
					}
					pages.Add(page);
				}
			}
			finally
			{
				this.OnEndPrint(new PrintEventArgs());
			}
			return pages;
		}

		private static int DrawSection(Graphics g, PrintSection section, Rectangle bounds, bool atTop)
		{
			if (section.IsEmpty)
				return 0;
			Font font = section.HasAppearance && section.Appearance.FontData != null && !section.Appearance.FontData.IsEmpty
				? section.Appearance.FontData.CreateFont(Control.DefaultFont) : Control.DefaultFont;
			Color color = section.HasAppearance && !section.Appearance.ForeColor.IsEmpty ? section.Appearance.ForeColor : Color.Black;
			int height = section.Height > 0 ? section.Height : (int)Math.Ceiling(font.GetHeight(g)) + 4;
			Rectangle r = new Rectangle(bounds.Left, atTop ? bounds.Top : bounds.Bottom - height, bounds.Width, height);
			using (Brush brush = new SolidBrush(color))
			{
				g.DrawString(section.TextLeft, font, brush, r, new StringFormat { Alignment = StringAlignment.Near });
				g.DrawString(section.TextCenter, font, brush, r, new StringFormat { Alignment = StringAlignment.Center });
				g.DrawString(section.TextRight, font, brush, r, new StringFormat { Alignment = StringAlignment.Far });
			}
			return height;
		}
	}
}
