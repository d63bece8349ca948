// Stand-in for the missing rest of the control library: the Office 2007 colour scheme in use, announcing when it changes.
using System;

namespace Infragistics.Win
{
	/// <summary>The Office 2007 colour scheme in use.</summary>
	public static class Office2007ColorTable
	{
		/// <summary>The colours of the scheme in use.</summary>
		public static Office2007Colors Colors { get; } = new Office2007Colors();

		/// <summary>The colours of the Office 2007 scheme (the blue scheme).</summary>
		public sealed class Office2007Colors
		{
			/// <summary>The inner border of a highlighted (hot) button.</summary>
			public System.Drawing.Color ButtonHighlightBorderInner { get { return System.Drawing.Color.FromArgb(255, 247, 201); } }

			/// <summary>The outer border of a ribbon button.</summary>
			public System.Drawing.Color ButtonBorderOuter { get { return System.Drawing.Color.FromArgb(121, 153, 194); } }
		}

		/// <summary>Raised when the colour scheme changes.</summary>
		public static event EventHandler ColorSchemeChanged;

		/// <summary>Raises ColorSchemeChanged.</summary>
		internal static void OnColorSchemeChanged()
		{
			EventHandler handler = ColorSchemeChanged;
			if (handler != null)
				handler(null, EventArgs.Empty);
		}
	}
}
