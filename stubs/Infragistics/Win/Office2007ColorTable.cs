// Stand-in for the missing rest of the control library: the Office 2007 colour scheme in use, announcing when it changes.
using System;

namespace Infragistics.Win
{
	/// <summary>The Office 2007 colour scheme in use.</summary>
	public static class Office2007ColorTable
	{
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
