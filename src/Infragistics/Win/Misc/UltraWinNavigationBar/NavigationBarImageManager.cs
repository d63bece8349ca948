/*
 * Loads the navigation bar's embedded bitmap images on demand, caches one Bitmap per ImageName in
 * an array, and releases them all on Dispose. Static helpers give each image's pixel size and the
 * ColorMap remappings used to recolour it, turning white transparent and black into the requested
 * fore colour.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
namespace Infragistics.Win.Misc.UltraWinNavigationBar
{
	#region NavigationBarImageManager
	
	// Dispose the bitmaps. Bitmap are unmanaged objects and Dispose() needs to be called
	// on them.
	// 
	internal class NavigationBarImageManager : IDisposable
	{
		private static readonly string imageFolderName = @"UltraNavigationBar.Images";
		private static int ImageCount
		{
			get
			{
				// Use -1 because there is a dummy ImageName enum that has the value of
				// zero and we don't want to include it in the total.
				//
				return Enum.GetNames( typeof( ImageName ) ).Length - 1;
			}
		}

		/// <summary>
		/// Sized from ImageCount and indexed by the integer value of the ImageName, so the enum's
		/// names and values must stay in step with this array.
		/// </summary>
		private Bitmap[] bitmaps = new Bitmap[ImageCount];

		#region Constructor

		internal NavigationBarImageManager( )
		{
		}

		#endregion // Constructor
			
		#region Methods (Public)

		public Bitmap GetBitmap( ImageName imageName )
		{
			if ( imageName == ImageName.Undefined )
				return null;

			int imageIndex = (int)imageName;

			// Each bitmap loads only on its first request; later calls return the same cached
			// instance, which this manager owns and disposes.
			if ( null == this.bitmaps[imageIndex] )
			{
				// For ImageName.Folder this gives "UltraNavigationBar.Images.Folder.bmp", which
				// GetManifestResourceStream then prefixes with UltraNavigationBar's namespace.
				string imageResourcePath = string.Format( "{0}.{1}.bmp", imageFolderName, imageName.ToString( ) );

				// Use the UltraNavigationBar instance just so we can find the assembly that contains the resource.
				//
				Type returnedType = typeof( UltraNavigationBar );
				System.IO.Stream stream = returnedType.Module.Assembly.GetManifestResourceStream( returnedType, imageResourcePath );

				this.bitmaps[imageIndex] = Image.FromStream( stream ) as Bitmap;
			}
			return this.bitmaps[imageIndex];
		}

		#endregion // Methods (Public)

		#region Methods (Static)

		public static Size GetImageSize( ImageName imageName )
		{
			Size imageSize = Size.Empty;
			// Names without a case here, Undefined included, yield Size.Empty.
			switch ( imageName )
			{
				case ImageName.ChevronLeft:
					imageSize = new Size( 8, 5 );
					break;
				case ImageName.DropDownButtonDown:
					imageSize = new Size( 8, 5 );
					break;
				case ImageName.DropDownButtonRight:
					imageSize = new Size( 5, 7 );
					break;
				case ImageName.PreviousLocationsDropDown:
				case ImageName.PreviousLocationsDropDownEditMode:
					imageSize = new Size( 9, 6 );
					break;
				case ImageName.Folder:
					imageSize = new Size( 16, 16 );
					break;
			}

			return imageSize;
		}

		#region GetColorMapps

		public static ColorMap[] GetColorMaps( ImageName imageName, Color foreColor )
		{
			// An empty fore colour falls back to black, so the black pixels always map to a
			// visible colour.
			if ( foreColor.IsEmpty )
				foreColor = Color.Black;

			ColorMap[] colorMaps = null;

			// Pure red, green and blue pixels in the source bitmaps are marker colours that become
			// translucent black or white; Folder and any unlisted name return null, meaning no
			// remapping.
			switch ( imageName )
			{
				case ImageName.ChevronLeft:
				case ImageName.PreviousLocationsDropDownEditMode:
					colorMaps = new ColorMap[] 
					{ 
						WhiteToTransparentColorMap, 
						ColorMapFromColors( Color.Black, foreColor )
					};
					break;
				case ImageName.DropDownButtonDown:
				case ImageName.DropDownButtonRight:
					colorMaps = new ColorMap[] 
					{ 
						WhiteToTransparentColorMap, 
						ColorMapFromColors( Color.Red, Color.FromArgb( 16, Color.Black ) ),
						ColorMapFromColors( Color.Black, foreColor )
					};
					break;
				case ImageName.PreviousLocationsDropDown:
					colorMaps = new ColorMap[] 
					{ 
						WhiteToTransparentColorMap, 
						ColorMapFromColors( Color.Red, Color.FromArgb( 240, Color.White ) ),
						ColorMapFromColors( Color.FromArgb( 0, 255, 0 ), Color.FromArgb( 192, Color.White ) ),
						ColorMapFromColors( Color.FromArgb( 0, 0, 255 ), Color.FromArgb( 128, Color.White ) ),
						ColorMapFromColors( Color.Black, foreColor )
					};
					break;
				case ImageName.Folder:
					// No colormaps needed here.
					break;
			}

			return colorMaps;
		}
		
		private static ColorMap ColorMapFromColors( Color oldColor, Color newColor )
		{
			return new ColorMap()
			{ 
				OldColor = oldColor, 
				NewColor = newColor 
			};
		}

		/// <summary>
		/// Builds a new ColorMap on every access instead of sharing one instance.
		/// </summary>
		private static ColorMap WhiteToTransparentColorMap
		{
			get
			{
				return new ColorMap( )
				{
					OldColor = Color.White,
					NewColor = Color.Transparent
				};
			}
		}

		#endregion // GetColorMaps

		#endregion // Methods(Static)

		#region IDisposable Members

		void IDisposable.Dispose()
		{
			for ( int i = 0, count = NavigationBarImageManager.ImageCount; i < count; i++ )
			{
				if ( bitmaps[i] != null )
				{
					bitmaps[i].Dispose( );
					// Clearing the slot makes a later GetBitmap reload the image rather than
					// return a disposed bitmap.
					bitmaps[i] = null;
				}
			}
		}

		#endregion
	}

	#endregion // NavigationBarImageManager
}
