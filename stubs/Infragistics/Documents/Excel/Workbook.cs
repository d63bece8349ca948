// Stand-in for the missing rest of the control library: an Excel workbook written as an .xlsx file.
using System;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text;
using System.Xml;

namespace Infragistics.Documents.Excel
{
	/// <summary>
	/// A workbook of worksheets whose cells hold values; Save writes an Office Open XML (.xlsx) file.
	/// </summary>
	public class Workbook
	{
		private const string MainNs = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
		private const string RelNs = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

		private WorksheetCollection worksheets;

		/// <summary>Creates an empty workbook.</summary>
		public Workbook()
		{
			this.worksheets = new WorksheetCollection( this );
		}

		/// <summary>The worksheets of the workbook.</summary>
		public WorksheetCollection Worksheets { get { return this.worksheets; } }

		/// <summary>Writes the workbook to the file.</summary>
		public void Save( string fileName )
		{
			using ( FileStream fs = new FileStream( fileName, FileMode.Create, FileAccess.Write ) )
				this.Save( fs );
		}

		/// <summary>Writes the workbook to the stream.</summary>
		public void Save( Stream stream )
		{
			// A workbook with no worksheets gets one named Sheet1 before it is written in this
			// stub, whereas the Infragistics workbook throws an InvalidOperationException when it
			// is saved with no worksheets.
			if ( this.worksheets.Count == 0 )
				this.worksheets.Add( "Sheet1" );

			ZipPackageWriter zip = new ZipPackageWriter( stream );
			StringBuilder types = new StringBuilder( "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>"
				+ "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
				+ "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>"
				+ "<Default Extension=\"xml\" ContentType=\"application/xml\"/>"
				+ "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>" );
			StringBuilder rels = new StringBuilder( "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" );
			StringBuilder sheets = new StringBuilder();
			for ( int i = 1; i <= this.worksheets.Count; i++ )
			{
				types.Append( "<Override PartName=\"/xl/worksheets/sheet" ).Append( i ).Append( ".xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>" );
				rels.Append( "<Relationship Id=\"rId" ).Append( i ).Append( "\" Type=\"" ).Append( RelNs ).Append( "/worksheet\" Target=\"worksheets/sheet" ).Append( i ).Append( ".xml\"/>" );
				sheets.Append( "<sheet name=\"" ).Append( SecurityElement.Escape( this.worksheets[i - 1].Name ) ).Append( "\" sheetId=\"" ).Append( i ).Append( "\" r:id=\"rId" ).Append( i ).Append( "\"/>" );
			}
			zip.Add( "[Content_Types].xml", types.Append( "</Types>" ).ToString() );
			zip.Add( "_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
				+ "<Relationship Id=\"rId1\" Type=\"" + RelNs + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>" );
			zip.Add( "xl/workbook.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><workbook xmlns=\"" + MainNs + "\" xmlns:r=\"" + RelNs + "\"><sheets>"
				+ sheets + "</sheets></workbook>" );
			zip.Add( "xl/_rels/workbook.xml.rels", rels.Append( "</Relationships>" ).ToString() );
			for ( int i = 1; i <= this.worksheets.Count; i++ )
			{
				MemoryStream ms = new MemoryStream();
				WriteSheet( this.worksheets[i - 1], ms );
				zip.Add( "xl/worksheets/sheet" + i + ".xml", ms.ToArray() );
			}
			zip.Finish();
		}

		private static void WriteSheet( Worksheet sheet, Stream stream )
		{
			using ( XmlWriter w = XmlWriter.Create( stream ) )
			{
				w.WriteStartDocument( true );
				w.WriteStartElement( "worksheet", MainNs );
				w.WriteStartElement( "sheetData", MainNs );
				for ( int r = 0; r < sheet.Rows.Count; r++ )
				{
					WorksheetRow row = sheet.Rows[r];
					w.WriteStartElement( "row", MainNs );
					w.WriteAttributeString( "r", ( r + 1 ).ToString( CultureInfo.InvariantCulture ) );
					for ( int c = 0; c < row.Cells.Count; c++ )
					{
						object value = row.Cells[c].Value;
						if ( value == null || value == DBNull.Value )
							continue;

						w.WriteStartElement( "c", MainNs );
						w.WriteAttributeString( "r", ColumnName( c ) + ( r + 1 ).ToString( CultureInfo.InvariantCulture ) );
						if ( value is bool )
						{
							w.WriteAttributeString( "t", "b" );
							w.WriteElementString( "v", MainNs, (bool)value ? "1" : "0" );
						}
						else if ( value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint
							|| value is long || value is ulong || value is float || value is double || value is decimal )
						{
							w.WriteElementString( "v", MainNs, Convert.ToString( value, CultureInfo.InvariantCulture ) );
						}
						else
						{
							w.WriteAttributeString( "t", "inlineStr" );
							w.WriteStartElement( "is", MainNs );
							w.WriteElementString( "t", MainNs, Convert.ToString( value, CultureInfo.CurrentCulture ) );
							w.WriteEndElement();
						}
						w.WriteEndElement();
					}
					w.WriteEndElement();
				}
				w.WriteEndElement();
				w.WriteEndElement();
			}
		}

		/// <summary>The letters of a zero-based column index (0 is A, 26 is AA).</summary>
		internal static string ColumnName( int index )
		{
			string name = string.Empty;
			for ( index++; index > 0; index = ( index - 1 ) / 26 )
				name = (char)( 'A' + ( index - 1 ) % 26 ) + name;
			return name;
		}
	}
}
