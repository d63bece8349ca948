// Stand-in for the missing rest of the control library: a picture cell of a quick table row.
using Infragistics.Documents.Graphics;
using Infragistics.Documents.Report.Projection;

namespace Infragistics.Documents.Report.QuickTable
{
	/// <summary>A cell holding a picture at its size in points, shrunk to the cell's width when wider.</summary>
	internal class ImageCell : QuickTableCell, IImageCell
	{
		private Infragistics.Documents.Graphics.Image image;

		/// <summary>Creates the cell holding the picture.</summary>
		public ImageCell( Report report, Infragistics.Documents.Graphics.Image image )
			: base( report )
		{
			this.image = image;
		}

		/// <summary>Measures the picture, fitted to the width the row gives the cell.</summary>
		public override MeasureResult Measure( Composition composition, IGraphics graphics, MeasureMode mode )
		{
			if ( this._content.Count == 0 )
			{
				float width = Utils.Converter.PixelsToPoints( this.image.Width );
				float height = Utils.Converter.PixelsToPoints( this.image.Height );
				float room = this.ActiveWidth - this.MarginsResolved.Left - this.MarginsResolved.Right
					- ( this._paddings != null ? this._paddings.Left + this._paddings.Right : 0f );
				if ( width > room && room > 0f )
				{
					height = height * room / width;
					width = room;
				}
				Text.Text element = new Text.Text( this._report );
				element.AddContent( this.image, new Size( width, height ) );
				element.InitializeParent( this );
				this._content.Add( element );
			}
			return base.Measure( composition, graphics, mode );
		}

		/// <summary>Forgets the layout; the picture is fitted again.</summary>
		public override void Reset()
		{
			base.Reset();
			this._content.Clear();
		}

		/// <summary>Picture cells are quick table cells.</summary>
		public override ElementType Type { get { return ElementType.QuickTableCell; } }
	}
}
