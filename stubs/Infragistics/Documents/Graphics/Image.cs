// Stand-in for the missing rest of the control library: a document image (a bitmap).
using System;

namespace Infragistics.Documents.Graphics
{
	/// <summary>
	/// An image of the document engine, held as a bitmap.
	/// </summary>
	public class Image
	{
		private System.Drawing.Bitmap bitmap;
		private ImagePreferences preferences = new ImagePreferences();

		/// <summary>Creates the image from a drawing image (copied).</summary>
		public Image( System.Drawing.Image image )
		{
			if ( image == null )
				throw new ArgumentNullException( "image" );
			this.bitmap = new System.Drawing.Bitmap( image );
		}

		/// <summary>Creates a blank image of the size in pixels.</summary>
		public Image( int width, int height )
		{
			this.bitmap = new System.Drawing.Bitmap( width, height );
		}

		/// <summary>Width in pixels.</summary>
		public int Width { get { return this.bitmap.Width; } }

		/// <summary>Height in pixels.</summary>
		public int Height { get { return this.bitmap.Height; } }

		/// <summary>Output settings.</summary>
		public ImagePreferences Preferences { get { return this.preferences; } }

		/// <summary>The bitmap.</summary>
		internal System.Drawing.Bitmap Bitmap { get { return this.bitmap; } }

		/// <summary>Sets one pixel.</summary>
		public void SetPixel( int x, int y, Color color )
		{
			this.bitmap.SetPixel( x, y, System.Drawing.Color.FromArgb( color.R, color.G, color.B ) );
		}

		/// <summary>The pixels as RGB bytes, row by row from the top.</summary>
		internal byte[] GetRgbBytes()
		{
			int w = this.bitmap.Width, h = this.bitmap.Height;
			byte[] data = new byte[w * h * 3];
			int i = 0;
			for ( int y = 0; y < h; y++ )
			{
				for ( int x = 0; x < w; x++ )
				{
					System.Drawing.Color c = this.bitmap.GetPixel( x, y );
					// Transparent pixels are written white, as on paper.
					int a = c.A;
					data[i++] = (byte)( ( c.R * a + 255 * ( 255 - a ) ) / 255 );
					data[i++] = (byte)( ( c.G * a + 255 * ( 255 - a ) ) / 255 );
					data[i++] = (byte)( ( c.B * a + 255 * ( 255 - a ) ) / 255 );
				}
			}
			return data;
		}
	}
}
