// Stand-in for the missing rest of the control library: a panel laying out tiles, a WinForms FlowLayoutPanel.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A scrolling panel laying out its <see cref="Tiles"/> in rows; a tile's close button hides it and
	/// raises <see cref="TileClosed"/>.
	/// </summary>
	public class UltraTilePanel : FlowLayoutPanel, System.ComponentModel.ISupportInitialize
	{
		private readonly UltraTilesCollection tiles;
		private readonly TileSettings tileSettings = new TileSettings();

		/// <summary>Creates a tile panel.</summary>
		public UltraTilePanel()
		{
			this.tiles = new UltraTilesCollection(this);
			this.AutoScroll = true;
		}

		/// <summary>Raised when a tile's close button has been clicked.</summary>
		public event TileClosedEventHandler TileClosed;

		/// <summary>Gets the tiles.</summary>
		public UltraTilesCollection Tiles { get { return this.tiles; } }

		/// <summary>Gets the settings of the tiles.</summary>
		public TileSettings TileSettings { get { return this.tileSettings; } }

		/// <summary>Gets or sets the columns and rows of tiles; 0 lets the panel decide.</summary>
		public Size NormalModeDimensions { get; set; }

		/// <summary>Hides a tile and raises <see cref="TileClosed"/>.</summary>
		internal void CloseTile(UltraTile tile)
		{
			tile.SetVisible(false, true);
			if (this.TileClosed != null)
				this.TileClosed(this, new TileClosedEventArgs(tile));
		}

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }

		/// <summary>Ends initialization.</summary>
		public void EndInit() { }
	}
}
