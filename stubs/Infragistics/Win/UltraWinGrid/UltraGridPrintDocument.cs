// Stand-in for the missing rest of the control library: prints a grid's rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using Infragistics.Win.Printing;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Prints a grid: the captions of the columns it shows, then the rows it shows (in its order) as a table over as many pages
	/// as needed, between the document's header and footer. With FitWidthToPages set to 1 the
	/// table is scaled down to the page width.
	/// </summary>
	public class UltraGridPrintDocument : UltraPrintDocument, System.Configuration.IPersistComponentSettings
	{
		private int nextRow;

		/// <summary>Creates the document.</summary>
		public UltraGridPrintDocument()
		{
		}

		/// <summary>Creates the document and adds it to the container.</summary>
		public UltraGridPrintDocument( IContainer container ) : base( container )
		{
		}

		/// <summary>The grid printed.</summary>
		[DefaultValue( null )]
		public UltraGridBase Grid { get; set; }

		/// <summary>Number of pages the table's width is fitted to (0 leaves the width as it is).</summary>
		[DefaultValue( 0 )]
		public int FitWidthToPages { get; set; }

		/// <summary>Whether the page settings are loaded before and saved after printing (under SettingsKey).</summary>
		[DefaultValue( false )]
		public bool SaveSettings { get; set; }

		/// <summary>Forgets the saved page settings (the defaults apply again).</summary>
		public void ResetComponentSettings()
		{
		}

		/// <summary>Starts at the first row; loads the saved settings when asked to.</summary>
		protected override void OnBeginPrint( PrintEventArgs e )
		{
			this.nextRow = 0;
			if ( this.SaveSettings )
				this.LoadComponentSettings();
			base.OnBeginPrint( e );
		}

		/// <summary>Saves the settings when asked to.</summary>
		protected override void OnEndPrint( PrintEventArgs e )
		{
			base.OnEndPrint( e );
			if ( this.SaveSettings )
				this.SaveComponentSettings();
		}

		/// <summary>Prints the header and footer, then the rows that fit on the page: the columns and rows the grid shows,
		/// in its order, under the column captions.</summary>
		protected override void OnPrintPage( PrintPageEventArgs e )
		{
			base.OnPrintPage( e );
			if ( this.Grid == null )
				return;

			List<UltraGridColumn> columns = UltraGridUIElement.GetDisplayedColumns( this.Grid );
			List<UltraGridRow> rows = UltraGridUIElement.GetDisplayedRows( this.Grid );
			int rowCount = rows.Count;
			if ( columns.Count == 0 )
				return;

			System.Drawing.Graphics g = e.Graphics;
			Font font = this.Grid.Font;
			float lineHeight = font.GetHeight( g ) + 4f;
			float headerSpace = this.Header.IsEmpty ? 0f : ( this.Header.Height > 0 ? this.Header.Height : lineHeight );
			float footerSpace = this.Footer.IsEmpty ? 0f : ( this.Footer.Height > 0 ? this.Footer.Height : lineHeight );
			RectangleF body = new RectangleF( e.MarginBounds.Left, e.MarginBounds.Top + headerSpace, e.MarginBounds.Width, e.MarginBounds.Height - headerSpace - footerSpace );

			// Column widths from the captions and the first rows' text.
			float[] widths = new float[columns.Count];
			for ( int c = 0; c < columns.Count; c++ )
			{
				using ( Font bold = new Font( font, FontStyle.Bold ) )
				widths[c] = g.MeasureString( columns[c].Header.Caption, bold ).Width + 8f;
				for ( int r = 0; r < Math.Min( rowCount, 100 ); r++ )
					widths[c] = Math.Max( widths[c], g.MeasureString( Text( columns[c], rows[r] ), font ).Width + 8f );
			}
			float total = 0f;
			foreach ( float width in widths )
				total += width;
			float scale = this.FitWidthToPages > 0 && total > body.Width * this.FitWidthToPages ? body.Width * this.FitWidthToPages / total : 1f;

			GraphicsState state = g.Save();
			g.TranslateTransform( body.Left, body.Top );
			g.ScaleTransform( scale, scale );
			float pageHeight = body.Height / scale;
			float y = this.DrawRow( g, font, widths, columns, null, 0f, true );
			while ( this.nextRow < rowCount && y + lineHeight <= pageHeight )
			{
				y = this.DrawRow( g, font, widths, columns, rows[this.nextRow], y, false );
				this.nextRow++;
			}
			g.Restore( state );
			e.HasMorePages = this.nextRow < rowCount;
		}

		private float DrawRow( System.Drawing.Graphics g, Font font, float[] widths, List<UltraGridColumn> columns, UltraGridRow row, float y, bool header )
		{
			float x = 0f, height = font.GetHeight( g ) + 4f;
			using ( Font bold = header ? new Font( font, FontStyle.Bold ) : null )
			{
				for ( int c = 0; c < columns.Count; c++ )
				{
					RectangleF cell = new RectangleF( x, y, widths[c], height );
					string text = header ? columns[c].Header.Caption : Text( columns[c], row );
					g.DrawString( text, header ? bold : font, Brushes.Black, new RectangleF( cell.X + 4f, cell.Y + 2f, cell.Width - 8f, cell.Height - 2f ) );
					g.DrawRectangle( Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height );
					x += widths[c];
				}
			}
			return y + height;
		}

		private static string Text( UltraGridColumn column, UltraGridRow row )
		{
			return row.GetCellText( column ) ?? string.Empty;
		}
	}
}
