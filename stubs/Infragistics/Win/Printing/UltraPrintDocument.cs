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
			Rectangle bounds = e.MarginBounds;
			int top = DrawSection(e.Graphics, this.header, bounds, true);
			int bottom = DrawSection(e.Graphics, this.footer, bounds, false);
			Rectangle body = new Rectangle(bounds.Left, bounds.Top + top, bounds.Width, bounds.Height - top - bottom);
			if (this.pageBody.HasAppearance && this.pageBody.Appearance.ImageBackground != null)
				e.Graphics.DrawImage(this.pageBody.Appearance.ImageBackground, body);
			base.OnPrintPage(e);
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
