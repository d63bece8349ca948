// Stand-in for the missing rest of the control library: the band settings the program's list grids set.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The band as a form's designer creates it, and the settings the list grids set.</summary>
	partial class UltraGridBand
	{
		/// <summary>Creates the band with its key and the index of its parent band (-1: the root band).</summary>
		public UltraGridBand( string key, int parentIndex ) : this( key )
		{
		}

		/// <summary>The band's override settings (made on first use).</summary>
		public UltraGridOverride Override
		{
			get { return this.overrideObj ?? ( this.overrideObj = new UltraGridOverride() ); }
			set { this.overrideObj = value; }
		}

		/// <summary>Caption of the band's button in the add-new box.</summary>
		public string AddButtonCaption { get; set; }
	}
}
