// Stand-in for the missing rest of the control library: the component that styles standard Windows Forms controls.
using System.ComponentModel;

namespace Infragistics.Win.AppStyling.Runtime
{
	/// <summary>The component that styles standard Windows Forms controls. No style library is loaded, so it changes nothing.</summary>
	public class InboxControlStyler : Component
	{
		/// <summary>Style row of the back color: name, type, default, and flags.</summary>
		public static readonly object[] PropInfo_BackColor = { "BackColor", typeof(System.Drawing.Color), null, null, null, null };
		/// <summary>Style row of the opaque back color.</summary>
		public static readonly object[] PropInfo_BackColorOpaque = { "BackColor", typeof(System.Drawing.Color), null, null, null, null };
		/// <summary>Style row of the cursor.</summary>
		public static readonly object[] PropInfo_Cursor = { "Cursor", typeof(System.Windows.Forms.Cursor), null, null, null, null };
		/// <summary>Style row of the font.</summary>
		public static readonly object[] PropInfo_Font = { "Font", typeof(System.Drawing.Font), null, null, null, null };
		/// <summary>Style row of the fore color.</summary>
		public static readonly object[] PropInfo_ForeColor = { "ForeColor", typeof(System.Drawing.Color), null, null, null, null };
		/// <summary>Style row of the border style.</summary>
		public static readonly object[] PropInfo_BorderStyle = { "BorderStyle", typeof(System.Windows.Forms.BorderStyle), null, null, null, null };
		/// <summary>Style row of the text alignment.</summary>
		public static readonly object[] PropInfo_TextAlign = { "TextAlign", typeof(System.Drawing.ContentAlignment), null, null, null, null };
		/// <summary>Style row of the image alignment.</summary>
		public static readonly object[] PropInfo_ImageAlign = { "ImageAlign", typeof(System.Drawing.ContentAlignment), null, null, null, null };
		/// <summary>Style row of the image.</summary>
		public static readonly object[] PropInfo_Image = { "Image", typeof(System.Drawing.Image), null, null, null, null };
		/// <summary>Style row of the background image.</summary>
		public static readonly object[] PropInfo_BackgroundImage = { "BackgroundImage", typeof(System.Drawing.Image), null, null, null, null };

		/// <summary>Creates the styler.</summary>
		public InboxControlStyler()
		{
		}

		/// <summary>Creates the styler in a container.</summary>
		public InboxControlStyler(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}
	}
}
