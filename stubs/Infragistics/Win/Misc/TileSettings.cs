// Stand-in for the missing rest of the control library: the settings of tiles on a tile panel.
namespace Infragistics.Win.Misc
{
	/// <summary>Settings of the tiles of a tile panel (or of one tile).</summary>
	public class TileSettings
	{
		private AppearanceBase headerAppearance;

		/// <summary>Gets or sets whether a tile shows a close button.</summary>
		public DefaultableBoolean ShowCloseButton { get; set; }

		/// <summary>Gets or sets whether a tile shows a button changing its state.</summary>
		public DefaultableBoolean ShowStateChangeButton { get; set; }

		/// <summary>Gets or sets whether a tile casts a shadow.</summary>
		public DefaultableBoolean ShowTileShadow { get; set; }

		/// <summary>Gets or sets the appearance of a tile's header (its image is shown before the caption).</summary>
		public AppearanceBase HeaderAppearance
		{
			get { if (this.headerAppearance == null) this.headerAppearance = new Infragistics.Win.Appearance(); return this.headerAppearance; }
			set { this.headerAppearance = value; }
		}

		internal bool HasHeaderAppearance { get { return this.headerAppearance != null; } }
	}
}
