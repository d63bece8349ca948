using System;
using System.Windows.Forms;
using System.Drawing;

namespace Pribedex.Applications.Selmezo
{
	/// <summary>
	/// IconManager manages and hosts the icons of an associated form.
	/// </summary>
	public class IconManager: IDisposable
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="IconManager"/> class.
		/// </summary>
		/// <param name="form">The associated form.</param>
		public IconManager(Form form)
		{
			// The form's type decides which assembly and namespace the icon resources are read
			// from.
			owningForm = form;
		}

		/// <summary>
		/// Gets an icon or NULL if the specified icon can not be found.
		/// </summary>
		/// <param name="iconName">The identifier of the icon.</param>
		private Icon GetIcon( IconName iconName)
		{
			// A member X gives "Icons.X.ICO", which is resolved relative to the namespace of the
			// form's type.
			string iconResource = String.Format("{0}.{1}.ICO", iconFolderName, iconName.ToString());
			System.Type type = owningForm.GetType();
			Icon icon = null;
			using( System.IO.Stream stream = type.Module.Assembly.GetManifestResourceStream(type, iconResource) )
			{
				if ( stream != null )
				{
					icon = new Icon(stream);
					stream.Close();
				}
			}
			return icon;
		}

		/// <summary>
		/// Gets the associated bitmap or NULL if the bitmap can not be found.
		/// </summary>
		/// <param name="iconName">The identifier of the icon.</param>
		public Bitmap GetBitmap( IconName iconName)
		{
			// The enum value is the cache slot, so every IconName must be below iconCount (11). A
			// missing resource is not cached, so it is looked up again on the next call.
			int index = (int)iconName;
			if ( bitmaps[index] == null )
			{
				// The icon is only needed for the conversion. The bitmap belongs to this manager
				// and is shared between callers, so callers must not dispose it.
				using (Icon icon = GetIcon(iconName))
				{
					if ( icon != null )
					{
						bitmaps[index] = Infragistics.Win.DrawUtility.IconToBitmap(icon);
					}
				}
			}
			return bitmaps[index];
		}

		#region IDisposable Members

		/// <summary>
		/// Frees every cached bitmap. A later GetBitmap loads it again.
		/// </summary>
		void IDisposable.Dispose()
		{
			for( int i = 0; i < iconCount; i++ )
			{
				if ( bitmaps[i] != null )
				{
					bitmaps[i].Dispose();
					bitmaps[i] = null;
				}
			}
		}

		#endregion

		private static readonly int iconCount = 11;
		private static readonly string iconFolderName = "Icons";
		private System.Windows.Forms.Form owningForm;
		private Bitmap[] bitmaps = new Bitmap[iconCount];
	}
}
