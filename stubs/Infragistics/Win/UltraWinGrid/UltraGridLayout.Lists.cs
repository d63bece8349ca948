// Stand-in for the missing rest of the control library: the layout settings and helpers the program's list grids use.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The bands a form's designer adds, filters refreshed, and the scroll bounds.</summary>
	partial class UltraGridLayout
	{
		private UltraGridOverride overrideMade;
		private EmptyRowSettings emptyRowSettingsMade;
		private RowScrollRegionsCollection rowScrollRegionsMade;

		/// <summary>The bands a form's designer adds (with their columns' settings).</summary>
		public BandsSerializer BandsSerializer
		{
			get { return this.loadedBands ?? ( this.loadedBands = new BandsSerializer( this ) ); }
		}

		/// <summary>How far the rows can be scrolled.</summary>
		public ScrollBounds ScrollBounds { get; set; }

		/// <summary>Applies the column filters again to the rows (e.g. after the data changed).</summary>
		public void RefreshFilters()
		{
			if ( this.Grid != null )
				this.Grid.Invalidate();
		}

		/// <summary>The layout's override settings (made on first use).</summary>
		private UltraGridOverride MadeOverride { get { return this.overrideMade ?? ( this.overrideMade = new UltraGridOverride() ); } }

		/// <summary>The group-by box (made on first use; the layout follows its changes).</summary>
		private GroupByBox MadeGroupByBox
		{
			get
			{
				if ( this.groupByBox == null )
				{
					this.groupByBox = new GroupByBox();
					this.groupByBox.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.groupByBox;
			}
		}

		/// <summary>The empty row settings (made on first use).</summary>
		private EmptyRowSettings MadeEmptyRowSettings { get { return this.emptyRowSettingsMade ?? ( this.emptyRowSettingsMade = new EmptyRowSettings() ); } }

		/// <summary>
		/// The layout's bands: band zero of the bound grid and the bands of its data source's child bands,
		/// then the bands the designer added whose keys they don't have.
		/// </summary>
		private BandsCollection MadeBands
		{
			get
			{
				BandsCollection bands = new BandsCollection( this );
				UltraGridBase grid = this.Grid;
				if ( grid != null && grid.BandZero != null )
				{
					bands.InternalAdd( grid.BandZero );
					foreach ( UltraGridBand child in grid.GetChildBands() )
						bands.InternalAdd( child );
				}
				if ( this.loadedBands != null )
					foreach ( UltraGridBand band in this.loadedBands )
						if ( bands[band.Key] == null )
							bands.InternalAdd( band );
				return bands;
			}
		}
	}
}
