// Stand-in for the missing rest of the control library: the viewer preferences dictionary of a PDF file.
namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>The viewer preferences dictionary.</summary>
	internal class ViewerPreferences : AtomBase, IViewerPreferences
	{
		/// <summary>Hide the toolbar.</summary>
		public bool HideToolbar { get; set; }
		/// <summary>Hide the menu bar.</summary>
		public bool HideMenubar { get; set; }
		/// <summary>Hide the window controls.</summary>
		public bool HideWindowUI { get; set; }
		/// <summary>Fit the window.</summary>
		public bool FitWindow { get; set; }
		/// <summary>Center the window.</summary>
		public bool CenterWindow { get; set; }

		/// <summary>Writes the dictionary.</summary>
		protected override void WriteBody( Writer writer )
		{
			writer.Write( "<< /HideToolbar " + B( this.HideToolbar ) + " /HideMenubar " + B( this.HideMenubar )
				+ " /HideWindowUI " + B( this.HideWindowUI ) + " /FitWindow " + B( this.FitWindow )
				+ " /CenterWindow " + B( this.CenterWindow ) + " >>" );
		}

		private static string B( bool value )
		{
			return value ? "true" : "false";
		}
	}
}
