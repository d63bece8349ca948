/*
 * Holds the layout state of a grid: bands, rows, scroll regions, value lists, appearances,
 * selection strategies, editors, cached images and cursors, and many version counters and flags,
 * most of them declared as fields here and reached through properties. Both constructors mark the
 * synchronized column lists dirty and then call Reset, so every layout starts from the same
 * defaults. Cursors load lazily from embedded resources and are then kept for reuse. Cached values
 * such as the caption height use zero to mean not yet computed. Each change to the drawing flag
 * bumps a draw sequence and drops cached cell appearance data. The rest are sizing, scroll-window
 * and color-shading helpers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;

namespace Infragistics.Win.UltraWinGrid
{
	///<summary>
	/// Serializes, deserializes, and stores the state of layout related properties for a UltraGrid object.
	///</summary>
	[Serializable]
	[System.ComponentModel.TypeConverter( typeof( UltraGridLayout.LayoutTypeConverter ) )]
	public partial class UltraGridLayout : Infragistics.Shared.KeyedSubObjectBase, System.ICloneable, ISelectionStrategyProvider, ISerializable, IImageListProvider, Infragistics.Win.ISupportPresets
	{
		#region Member Variables

		internal const int SUMMARY_FOOTER_SHADE_AMOUNT = 20;

		private Infragistics.Win.AppearanceHolder[] appearanceHolders;
		private UltraGridBase grid;
		private UltraGridOverride overrideObj;
		private BandsCollection bands;
		private BandsSerializer loadedBands;
		private RowsCollection rows;
		private int bandCardViewVersion;
		private ColScrollRegionsCollection colScrollRegions;
		private RowScrollRegionsCollection rowScrollRegions;
		private Infragistics.Win.ValueListsCollection valuelists;
		private Infragistics.Win.AppearancesCollection appearances;
		private Infragistics.Win.SelectionStrategyBase selectionStrategyCell;
		private Infragistics.Win.SelectionStrategyBase selectionStrategyRow;
		private Infragistics.Win.SelectionStrategyBase selectionStrategyGroupByRow;
		private Infragistics.Win.SelectionStrategyBase selectionStrategyColumn;
		private Infragistics.Win.UIElement element;
		private AutoFitStyle autoFitStyle;
		private ViewStyleBase viewStyleImpl;
		private Scrollbars scrollbars;
		private ViewStyle viewStyle;
		private ViewStyleBand viewStyleBand;
		private bool snaking;
		private Infragistics.Win.UIElementBorderStyle borderStyle;
		private int interBandSpacing;
		private int maxColScrollRegions;
		private int maxRowScrollRegions;
		private System.Drawing.Color rowConnectorColor;
		private RowConnectorStyle rowConnectorStyle;
		private TabNavigation tabNavigation;
		private Infragistics.Win.UIElementBorderStyle borderStyleCaption;
		private int bandsOverallExtent;
		internal bool synchronizedColListsDirty;
		/// <summary>
		/// Zero means not yet computed: CachedCaptionHeight recomputes whenever this is 0, so a
		/// caption that really measures 0 is measured again on every call. The stored value never
		/// includes the caption border.
		/// </summary>
		private int cachedCaptionHeight;
		private int cachedFontHeight;
		private int cachedBaseFontHeight;
		private bool initializingAllSubItems;
		private bool scrollingColumns;
		private bool scrollColIntoViewPending;
		private bool loadedBandsApplied;
		private AddNewBox addNewBox;
		private GroupByBox groupByBox;
		private bool textControlPositionDirty;
		private bool gettingFirstCell;
		private bool togglingByKybd;
		private bool ignoreDataSourePositionChange;
		private int scrollableRowCountVersion;
		private Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollbarLook;
		private System.Windows.Forms.Cursor autoSizeCursor;
		private System.Windows.Forms.Cursor rowAutoSizeCursor;
		private System.Windows.Forms.Cursor lineUpCursor;
		private System.Windows.Forms.Cursor lineDownCursor;
		private int cellChildElementsCacheVersion;
		private int rowChildElementsCacheVersion;
		private ScrollStyle scrollStyle;
		private bool dontFireCellChangeEvent;
		private Infragistics.Win.EditorWithMask editorWithMask;
		private Infragistics.Win.EditorWithText editorWithText;
		private Infragistics.Win.ColorPickerEditor colorPickerEditor;
		private Infragistics.Win.CheckEditor checkEditor;
		private Infragistics.Win.CheckEditor checkEditorTriState;
		private Infragistics.Win.DateTimeEditor dateTimeEditor;
		private Infragistics.Win.EmbeddableImageRenderer imageRenderer;
		private Infragistics.Win.EmbeddableUIElementBase embeddableElementBeingEdited;
		private RowScrollRegion embeddableElementBeingEdited_RowScrollRegion;
		private ColScrollRegion embeddableElementBeingEdited_ColScrollRegion;
		private bool cancellingEditOperationFlag;
		private bool forceExitEditOperationFlag;
		private Infragistics.Win.EmbeddableEditorBase lastHookedEditor;
		private System.ComponentModel.CancelEventHandler embeddableEditor_BeforeEnterEditModeEventHandler;
		private System.EventHandler embeddableEditor_AfterEnterEditModeEventHandler;
		private Infragistics.Win.BeforeExitEditModeEventHandler embeddableEditor_BeforeExitEditModeEventHandler;
		private System.EventHandler embeddableEditor_AfterExitEditModeEventHandler;
		private System.ComponentModel.CancelEventHandler embeddableEditor_BeforeDropDownEventHandler;
		private System.EventHandler embeddableEditor_AfterCloseupEventHandler;
		private System.Windows.Forms.KeyEventHandler embeddableEditor_KeyDownEventHandler;
		private System.Windows.Forms.KeyEventHandler embeddableEditor_KeyUpEventHandler;
		private System.Windows.Forms.KeyPressEventHandler embeddableEditor_KeyPressEventHandler;
		private System.EventHandler embeddableEditor_SelectionChangedEventHandler;
		private bool priorityScrolling;
		private System.Drawing.Image filterDropDownButtonImage;
		private System.Drawing.Image filterDropDownButtonImageActive;
		private System.Drawing.Image defaultActiveFilterDropDownButtonImage;
		private System.Drawing.Image sigmaImage;
		private System.Drawing.Image filterDropDownButtonImageFromResource;
		private System.Drawing.Image sigmaImageFromResource;
		private System.Drawing.Image cardExpansionImage;
		private System.Drawing.Image cardExpansionImageInverse;
		private int rowFiltersVersionNumber;
		private bool dontUpdateWhenSelecting;
		private CancelableAutoSizeEditEventArgs lastAutoSizeEditEventArgs;
		private UltraGridRow lastResolvedCellRow;
		private UltraGridColumn lastResolvedCellColumn;
		private Infragistics.Win.AppearanceData lastResolvedCellAppData;
		private Infragistics.Win.AppearancePropFlags lastResolvedCellFlags;
		private bool lastResolvedHotTrackingRow;
		private bool lastResolvedHotTrackingCell;
		private bool in_EnsureDataSourceAttached;
		internal bool dataSourceAttachedAtLeastOnce;
		private RowPropertyCategories retainRowPropertyCategories;
		private int rowLayoutVersion;
		private bool isExportLayout;
		private UltraGridCell cellGoingIntoEditMode;
		internal bool goingIntoEditModeByMouse;
		private bool useFixedHeaders;
		private System.Drawing.Image fixedHeaderOnImage;
		private System.Drawing.Image fixedHeaderOffImage;
		private System.Drawing.Image fixedHeaderOnImageFromResource;
		private System.Drawing.Image fixedHeaderOffImageFromResource;
		private System.Drawing.Image fixedRowOnImage;
		private System.Drawing.Image fixedRowOffImage;
		private int grandVerifyVersion;
		private int scrollToFillVersion;
		private bool extractDataStructureOnly;
		private LoadStyle loadStyle;
		private GridReference calcReference;
		private int calcManagerNotificationsSuspended_Counter;
		private UltraGridRow storedCellValuesRow;
		private System.Collections.Hashtable storedCellValues;
		private System.Drawing.Image dataErrorImageFromResource;
		private int fixedRowsCollectionsVersion;
		private Infragistics.Win.EmbeddableEditorBase filterOperatorEditor_AboveOperand;
		private Infragistics.Win.EmbeddableEditorBase filterOperatorEditor_WithOperand;
		private Infragistics.Win.ValueList filterOperatorValueListAll;
		private Infragistics.Win.EditorWithCombo filterRowComboEditor;
		private Infragistics.Win.EditorWithText filterRowTextEditor;
		private System.Drawing.Image filterClearButtonImageFromResource;
		private System.Drawing.Image filterRowSelectorImageFromResource;
		private object[] filterRowCache;
		private const int FILTER_ROW_CACHE_STEP = 6;
		private NewColumnLoadStyle newColumnLoadStyle;
		private NewBandLoadStyle newBandLoadStyle;
		private bool isApplyingLayout;
		private Infragistics.Win.DefaultableBoolean columnChooserEnabled;
		private EmptyRowSettings emptyRowSettings;
		private System.Drawing.Image columnChooserButtonImageFromResource;
		private Infragistics.Win.EmbeddableImageRenderer groupByRowImageRenderer;
		private CellHottrackInvalidationStyle cellHottrackInvalidationStyle;
		private int cacheListenerCount;
		/// <summary>
		/// Per-band, per-child-bands and per-row cached data, each keyed by the object it
		/// describes.
		/// </summary>
		private System.Collections.Generic.Dictionary<UltraGridBand, UltraGridLayout.CachedBandInfo> cachedBandData;
		private System.Collections.Generic.Dictionary<ChildBandsCollection, UltraGridLayout.CachedChildBandsInfo> cachedChildBandsData;
		private System.Collections.Generic.Dictionary<UltraGridRow, UltraGridLayout.CachedRowInfo> cachedRowData;
		private const int LastLayoutAppearanceIndex = 3;
		private bool isScrolling;
		private int columnHeaderHeightVersionNumber;
		private Infragistics.Win.DefaultableBoolean captionVisible;
		private string clipboardCellDelimiter;
		private string clipboardRowSeparator;
		private string clipboardCellSeparator;
		internal bool hasColSpan;
		private AllowCardPrinting allowCardPrinting;
		private BandsCollection sortedBands;
		private bool isInSetCellValue;
		private const int SELECTION_BORDER_THICKNESS = 3;
		private const byte DEFAULT_OVERLAY_ALPHA = 21;
		private RowSelectorImageInfo rowSelectorImages;
		private UltraGridCellProxy activeProxy;
		private bool drawing;
		private System.Collections.Hashtable multiCastAppearances;
		private Infragistics.Shared.SubObjectPropChangeEventHandler multicastAppearancePropChangeHandler;
		internal object newColumnLoadStyleOverride;
		internal object newBandLoadStyleOverride;
		private UltraGridRow initializeRowSuspendedFor;
		private System.Collections.Generic.List<UltraGridRow> initializeRowSuspendedFor_List;
		private ActionHistory actionHistory;
		private bool useOptimizedDataResetMode;

		/// <summary>
		/// Both depth limits start at 100 and are kept as two separate fields.
		/// </summary>
		private int maxBandDepth = 100;
		private int maxBandDepthCurrentlyEnforced = 100;
		private int columnScrollbarSmallChange = 30;
		private UseScrollWindow useScrollWindow = Infragistics.Win.UltraWinGrid.UseScrollWindow.Both;
		private ScrollBounds scrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
		internal Infragistics.Win.AppStyling.StylePropertyCache propertyCache = new Infragistics.Win.AppStyling.StylePropertyCache( 72 );
		internal bool needToVerifyColSpan = true;
		internal int sortedBandsVersion = int.MinValue;
		private System.Drawing.Color selectionOverlayColor = System.Drawing.Color.Empty;
		private System.Drawing.Color selectionOverlayBorderColor = System.Drawing.Color.Empty;
		/// <summary>
		/// Stays -1, and the two selection overlay colors stay Color.Empty, until something assigns
		/// them.
		/// </summary>
		private int selectionOverlayBorderThickness = -1;
		private System.Drawing.Color defaultSelectedBackColor = System.Drawing.SystemColors.Highlight;
		private System.Drawing.Color defaultSelectedForeColor = System.Drawing.SystemColors.HighlightText;
		/// <summary>
		/// Starts at 1 and is raised by one on each InitializeDrawingFlag call, whether drawing
		/// starts or ends.
		/// </summary>
		private int drawSequence = 1;
		internal System.Drawing.Rectangle lastPaintRect = System.Drawing.Rectangle.Empty;

		#endregion Member Variables

		#region Constructors

		/// <summary>
		/// Creates a new UltraGridLayout with default settings.
		/// </summary>
		public UltraGridLayout()
		{
			// The flag is set before Reset runs, so Reset sees the synchronized column lists as
			// dirty.
			this.synchronizedColListsDirty = true;
			this.Reset();
		}

		/// <summary>
		/// Creates a new UltraGridLayout with the specified key and default settings.
		/// </summary>
		/// <param name="key">The key of the layout.</param>
		public UltraGridLayout( string key ) : base( key )
		{
			// Same sequence as the parameterless constructor; the only difference is the key
			// passed to the base class.
			this.synchronizedColListsDirty = true;
			this.Reset();
		}

		#endregion Constructors

		#region Properties

        #region Private/Internal Properties

        #region IsScrolling
        internal bool IsScrolling
        {
            get { return this.isScrolling; }
            set { this.isScrolling = value; }
        }
        #endregion IsScrolling

        #region ActiveProxy

        internal UltraGridCellProxy ActiveProxy
        {
            get
            {
                return this.activeProxy;
            }
            set
            {
                // Assigning the current proxy returns early; neither path raises a notification.
                if ( this.activeProxy == value )
                    return;

                this.activeProxy = value;
            }
        }

        #endregion // ActiveProxy

        #region IsDrawing

        /// <summary>
        /// Gets a value indicating whether the <see cref="Infragistics.Win.UltraWinGrid.UltraGridLayout"/> is actively drawing.
        /// </summary>
        [ Browsable( false ) ]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public bool IsDrawing { get { return this.drawing; } }

        /// <summary>
        /// A caller can save this value and compare it later: any difference means at least one
        /// drawing-state change has happened in between.
        /// </summary>
        internal int DrawSequence { get { return this.drawSequence; } }

        /// <summary>
        /// The order is fixed: raise the sequence, store the new state, drop cached cell appearance
        /// data, and only when drawing ends (newState false) clear the sorted bands' draw cache.
        /// </summary>
        internal void InitializeDrawingFlag( bool newState )
        {
            this.drawSequence++;
            this.drawing = newState;

            // This runs on both transitions, so appearance data resolved in one drawing state is
            // not carried into the next.
            this.DirtyCachedCellAppearanceData();

            if ( ! newState )
            {
                this.SortedBands.ClearDrawCache();
            }
        }

        #endregion // IsDrawing

        #endregion Private/Internal Properties

        #region Cursors

        #region AutoSizeCursor

        /// <summary>
        /// Loaded on first use from the manifest resource "AutoSize.cur", scoped by the namespace
        /// of UltraGridLayout; the same Cursor instance is returned on every later call.
        /// </summary>
        internal System.Windows.Forms.Cursor AutoSizeCursor
		{
			get 
			{ 
				if ( this.autoSizeCursor == null )
				{
                    System.IO.Stream stream = typeof( UltraGridLayout ).Module.Assembly.GetManifestResourceStream( typeof( UltraGridLayout ), "AutoSize.cur" );
           
					this.autoSizeCursor = new System.Windows.Forms.Cursor( stream );
					// The stream is closed only after the Cursor has been built from it.
					stream.Close( );
				}

				return this.autoSizeCursor;
			}
		}

        #endregion AutoSizeCursor

        #region RowAutoSizeCursor

        /// <summary>
        /// Same lazy pattern as AutoSizeCursor, using the "RowAutoSize.cur" resource.
        /// </summary>
        internal System.Windows.Forms.Cursor RowAutoSizeCursor
		{
			get 
			{ 
				if ( null == this.rowAutoSizeCursor )
				{
					System.IO.Stream stream = typeof( UltraGridLayout ).Module.Assembly.GetManifestResourceStream( typeof( UltraGridLayout ), "RowAutoSize.cur" );
           
					this.rowAutoSizeCursor = new System.Windows.Forms.Cursor( stream );
					stream.Close();
				}
                
                return this.rowAutoSizeCursor; 
			}
		}
		#endregion RowAutoSizeCursor

        #region LineDownCursor

        /// <summary>
        /// Same lazy pattern, using the "LineDown.cur" resource.
        /// </summary>
        internal System.Windows.Forms.Cursor LineDownCursor
		{
			get 
			{ 
				if ( this.lineDownCursor == null )
				{
					System.IO.Stream stream = typeof( UltraGridLayout ).Module.Assembly.GetManifestResourceStream( typeof( UltraGridLayout ), "LineDown.cur" );
					this.lineDownCursor = new System.Windows.Forms.Cursor( stream );
					stream.Close();
				}
				
				return this.lineDownCursor; 
			}
		}
		#endregion LineDownCursor

        #region LineUpCursor

        /// <summary>
        /// Same lazy pattern, using the "LineUp.cur" resource.
        /// </summary>
        internal System.Windows.Forms.Cursor LineUpCursor
		{
			get 
			{ 
				if ( this.lineUpCursor == null )
				{
					System.IO.Stream stream = typeof( UltraGridLayout ).Module.Assembly.GetManifestResourceStream( typeof( UltraGridLayout ), "LineUp.cur" );
					this.lineUpCursor = new System.Windows.Forms.Cursor( stream );
					stream.Close();
				}
				
				return this.lineUpCursor; 
			}
		}
		#endregion LineUpCursor

		#endregion Cursors

		#region PrivateProperties

        #region IImageListProvider.ImageList

        /// <summary>
        /// Passes through the grid's ImageList and returns null while no grid is attached.
        /// </summary>
        System.Windows.Forms.ImageList IImageListProvider.ImageList
		{
			get
			{
				if ( this.Grid == null )
					return null;

				return this.Grid.ImageList;
			}
		}

        #endregion //IImageListProvider.ImageList

		#endregion PrivateProperties

		#region ActiveRow,ActiveCell

        /// <summary>
		/// Returns the active row of the grid, or <see langword="null"/> if there is none.
		/// </summary>
		[ Browsable( false ) ]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public UltraGridRow ActiveRow
		{
			// Null while no grid is attached; otherwise the grid's own ActiveRow.
			get
			{
				if ( null == this.grid )
					return null;

				return this.grid.ActiveRow;
			}
		}

		/// <summary>
		/// Returns the active Cell.
		/// </summary>
		[ Browsable( false ) ]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		internal UltraGridCell ActiveCell
		{
			get
			{
                // Only an UltraGrid has an active cell. Any other UltraGridBase, or no grid at
                // all, yields null.
                UltraGrid grid = this.Grid as UltraGrid;
                if ( grid == null )
                    return null;

                return grid.ActiveCell;
			}
		}

		/// <summary>
		/// Same null rule as ActiveRow, but reads the grid's internal active row.
		/// </summary>
		internal UltraGridRow ActiveRowInternal
		{
			get
			{
				if ( null == this.grid )
					return null;
				return this.grid.ActiveRowInternal;
			}
		}

		internal UltraGridCell ActiveCellInternal
		{
			get
			{
                // Same rule as ActiveCell: anything that is not an UltraGrid yields null.
                UltraGrid grid = this.Grid as UltraGrid;
                if ( grid == null )
                    return null;

                return grid.ActiveCellInternal;
            }
		}

		#endregion ActiveRow,ActiveCell

        #region AddNewBoxMaxHeight

        /// <summary>
        /// A hidden add-new box takes no height. Otherwise the height is at least the larger of the
        /// prompt and one button. In Full style, each visible band in sorted order adds to a
        /// running offset. Example: button 20, prompt 15, visible bands at levels 0, 1, 1: the
        /// offset starts at 16, then 36, 44 and 70, and the result is 70 plus twice the border.
        /// </summary>
        internal int AddNewBoxMaxHeight
		{
			get
			{
				if ( this.AddNewBox.Hidden )
					return 0;

				System.Drawing.Size prompt = this.AddNewBox.PromptSize;

				int newHeight = prompt.Height;
				int yOffset = 0;
				// The button height includes 3 pixels plus the button's border thickness on both
				// sides.
				int buttonHeight = this.addNewBox.ButtonHeight + 3 + 2 * GetButtonThickness( this.addNewBox.GetButtonStyleResolved( null ) );

				if ( buttonHeight > newHeight )
					newHeight = buttonHeight;

				// With no sorted bands, yOffset stays 0 and the result is just the prompt or
				// button height plus the borders.
				if ( this.SortedBands != null )
				{
					UltraGridBand prevBand = null;

					if ( AddNewBoxStyle.Full == this.addNewBox.Style )
					{
						// Full style starts the offset at 8 plus the larger of 8 and any extra
						// prompt height over the button height.
						yOffset = Math.Max( 8, newHeight - buttonHeight ) + 8;
					}
					else
					{
						// Every style other than Full returns here without walking the bands,
						// adding 4 pixels beyond the border. Example: prompt 15, button 20 gives
						// yOffset 4, so the result is 20 + 4 + 2 × border.
						yOffset = Math.Max( 2, newHeight - buttonHeight ) + 2;
						return Math.Max( newHeight, yOffset ) + 2 * this.GetBorderThickness( this.addNewBox.BorderStyle ) + 4;
					}

					// now go thru the bands and increment the offset
					//
					for ( int i = 0; i < this.SortedBands.Count; i++ )
					{
						// is this band visible
						//
						if ( !this.sortedBands[i].Hidden )
						{
							int hierarchicalLevel = this.sortedBands[i].HierarchicalLevel;

							// if this band is the first band then we add a bigger spacing
							//
							if ( null == prevBand )
							{
								yOffset += buttonHeight;
							}
							else if ( hierarchicalLevel <= prevBand.HierarchicalLevel )
							{
								// A band at the same or a shallower level than the previous
								// visible band starts a new button row, so it adds a full button
								// height plus 6.
								yOffset += buttonHeight + 6;
							}
							else
							{
								// the next band is a child so we can use the smaller offset
								//
								yOffset += 8;
							}

							// save the previous band
							//
							prevBand = this.sortedBands[i];
						}
					}
				}

				// Only the Full-style path reaches here, apart from the case with no sorted bands.
				return Math.Max( newHeight, yOffset ) + 2 * this.GetBorderThickness( this.addNewBox.BorderStyle );
			}
		}
		
		#endregion AddNewBoxMaxHeight

		#region internal ScrollingColumns

		/// <summary>
		/// Indicates whether the columns are scrolling.  Used internally.
		/// </summary>
		internal bool ScrollingColumns
		{
			get
			{ 
				return this.scrollingColumns; 
			}
			set
			{ 
				if ( this.scrollingColumns != value )
				{                   
					this.scrollingColumns = value; 
				}
			} 
		}

		#endregion internal ScrollingColumns

        #region InitializingAllSubItems
        /// <summary>
        /// Indicates whether all band or column collections are being initialized.
        /// </summary>
        [ Browsable( false ) ]
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool InitializingAllSubItems 
		{
			get
			{ 
				return this.initializingAllSubItems; 
			}
		}
		#endregion InitializingAllSubItems

		#region IgnoreDataSourePositionChange

        internal bool IgnoreDataSourePositionChange
		{
			get
			{
				return ignoreDataSourePositionChange;
			}

			set
			{
				if ( ignoreDataSourePositionChange != value )
				{
					ignoreDataSourePositionChange = value;
				}
			}		 
		}

		#endregion IgnoreDataSourePositionChange

		#region DataAreaHasBackgroundImage

        internal bool HasBackgroundImage
		{
			get
			{
				// True only when the layout has an appearance whose background image exists and
				// has a positive width and height; a zero-sized image counts as none.
				if ( this.HasAppearance )
				{
					System.Drawing.Image imageBackground = this.Appearance.Data.ImageBackground;
					if ( null != imageBackground &&
						imageBackground.Height > 0 && imageBackground.Width > 0 )
						return true;
				}

				return false;
			}

		}
		#endregion DataAreaHasBackgroundImage

		#region UseScrollWindow
		/// <summary>
		/// Sets/returns whether the grid scrolls its display by scrolling the window
		/// vertically, horizontally, in both directions or not at all.
		/// </summary>
        [ Browsable( false ) ]
        [EditorBrowsable( EditorBrowsableState.Advanced )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public UseScrollWindow UseScrollWindow
		{
			get { return this.useScrollWindow; }
			set
			{
				// Assigning the current value does nothing. A new value that is not a defined
				// UseScrollWindow member throws before anything is stored, so the old value stays
				// and no notification is sent.
				if ( value != this.useScrollWindow )
				{
					if ( !Enum.IsDefined( typeof( UseScrollWindow ), value ) )
					{
						throw new System.ComponentModel.InvalidEnumArgumentException( "UseScrollWindow", (int)value, typeof( UseScrollWindow ) );
					}

					this.useScrollWindow = value;

					// The notification is sent after the new value is stored.
					base.NotifyPropChange( (Enum)PropertyIds.UseScrollWindow );
				}
			}
		}

		/// <summary>
		/// Both is the value the field starts with, so only a different value is serialized.
		/// </summary>
		internal bool ShouldSerializeUseScrollWindow( )
		{
			return Infragistics.Win.UltraWinGrid.UseScrollWindow.Both != this.useScrollWindow;
		}

		internal void ResetUseScrollWindow( )
		{
			// Goes through the setter, so a reset that changes the value also raises the
			// property-change notification.
			this.UseScrollWindow = Infragistics.Win.UltraWinGrid.UseScrollWindow.Both;
		}

		#endregion UseScrollWindow

        #region CachedCaptionHeight

        /// <summary>
        /// Resolves the caption appearance for image, font height and border style, then sizes the
        /// image and the grid text. Example: a 16×16 image counts as 17 high and text measures 13.
        /// Stacked, the height is 17 + 13 + 4 = 34; side by side, it is max(13 + 4, 17) = 17. The
        /// border is added on each read, not cached.
        /// </summary>
        internal int CachedCaptionHeight
		{
			get
			{
				if ( this.cachedCaptionHeight == 0 )
				{
					ResolveAppearanceContext context = new ResolveAppearanceContext(
						typeof( UltraGridLayout ),
						AppearancePropFlags.Image | AppearancePropFlags.FontHeight | AppearancePropFlags.BorderStyle  );
					context.IsCaption = true;

					System.Drawing.Size imageDimensions = new Size(0,0);
					// A null grid text adds no text height in either branch.
					string imageText = this.grid.Text;

					AppearanceData context_appData;
					context_appData = new AppearanceData();

					this.ResolveAppearance( ref context_appData, ref context );
					
					if ( null != context_appData.Image )
					{
						// The image is resolved against the grid's ImageList, so an image given by
						// index can resolve here too.
						System.Drawing.Image image = context_appData.GetImage( this.Grid.ImageList );

						if ( null != image )
							imageDimensions = new Size( image.Size.Width, 1 + image.Size.Height );
					}

					// An image centered horizontally at the top or bottom sits above or below the
					// text, so the two heights are summed.
					if ( ( VAlign.Top == context_appData.ImageVAlign || VAlign.Bottom == context_appData.ImageVAlign ) && HAlign.Center == context_appData.ImageHAlign )
					{
						this.cachedCaptionHeight = imageDimensions.Height;
						if ( null != imageText )
						{
							int textHeight = this.CalculateFontSize( ref context_appData, imageText ).Height;
							if ( textHeight != 0 )
							{
								// Four pixels of padding are added to the text height, so 13-pixel
								// text adds 17 to the image height. Empty text that measures 0 adds
								// nothing and gets no padding.
								this.cachedCaptionHeight = this.cachedCaptionHeight + textHeight + 4;
							}
						}
					}
					else
					{
						// Otherwise the image sits beside the text, and the taller of the padded
						// text and the image wins.
						if ( null != imageText )
						{
							this.cachedCaptionHeight = this.CalculateFontSize( ref context_appData, imageText ).Height;
							if ( this.cachedCaptionHeight != 0 )
							{
								this.cachedCaptionHeight = this.cachedCaptionHeight + 4;
							}
						}

						if ( imageDimensions.Height > this.cachedCaptionHeight )
							this.cachedCaptionHeight = imageDimensions.Height;
					}
				}

				// A zero height returns 0 with no border added; the stored 0 also forces a new
				// measurement on the next read.
				if ( this.cachedCaptionHeight != 0 )
				{
					return this.cachedCaptionHeight + 2 * this.GetBorderThickness( this.BorderStyleCaption );
				}

				return 0;
			}
		}

		#endregion CachedCaptionHeight

		#endregion Properties

		#region Methods

        #region DisposeObjects
        /// <summary>
        /// Disposes each non-null entry in index order. A null or empty array and any null entries
        /// are skipped without error.
        /// </summary>
        internal static void DisposeObjects( System.IDisposable[] objectsToDispose )
		{
			if ( null == objectsToDispose )
				return;

			if ( 0 == objectsToDispose.Length )
				return;

			for ( int i = 0; i < objectsToDispose.Length; i++ )
			{
				if ( null != objectsToDispose[i] )
					objectsToDispose[i].Dispose();
			}
		}
		#endregion DisposeObjects

        #region IsBackgroundScrollable

        /// <summary>
        /// Returns false as soon as one condition fails, in this order: UseScrollWindow excludes
        /// the direction, the data area element sets dontUseUseScrollWindow, the layout appearance
        /// is not background-scrollable, or empty rows are shown with an empty-area appearance that
        /// is not. Example: HorizontalOnly with vertical true gives false at the first test.
        /// </summary>
        internal bool IsBackgroundScrollable( bool vertical )
		{
			if ( vertical )
			{
				if ( Infragistics.Win.UltraWinGrid.UseScrollWindow.Both != this.UseScrollWindow &&
					Infragistics.Win.UltraWinGrid.UseScrollWindow.VerticalOnly != this.UseScrollWindow )
					return false;
			}
			else
			{
				if ( Infragistics.Win.UltraWinGrid.UseScrollWindow.Both != this.UseScrollWindow &&
					Infragistics.Win.UltraWinGrid.UseScrollWindow.HorizontalOnly != this.UseScrollWindow )
					return false;
			}

			if ( null != this.DataAreaElement && this.DataAreaElement.dontUseUseScrollWindow )
				return false;

			// Without an appearance this test is skipped, so no appearance never blocks scrolling.
			if ( this.HasAppearance && 
				! GridUtils.IsBackgroundScrollable( this.Appearance ) )
				return false;

			if ( this.HasEmptyRowSettings &&
				this.EmptyRowSettings.ShowEmptyRows &&
				this.EmptyRowSettings.HasEmptyAreaAppearance &&
				! GridUtils.IsBackgroundScrollable( this.EmptyRowSettings.EmptyAreaAppearance ) )
				return false;

			return true;
		}

		#endregion IsBackgroundScrollable

		#region Color Helpers

		/// <summary>
		/// Subtracts the same amount from red, green and blue, clamps each result to 0–255 and
		/// keeps alpha. Example: (250, 100, 10) darkened by 20 gives (230, 80, 0). A negative
		/// amount lightens, which LightenColor relies on.
		/// </summary>
		internal static Color DarkenColor( Color color, int byAmount )
		{
			return Color.FromArgb( color.A,
				Math.Min( 255, Math.Max( 0, color.R - byAmount ) ),
				Math.Min( 255, Math.Max( 0, color.G - byAmount ) ),
				Math.Min( 255, Math.Max( 0, color.B - byAmount ) ) );
		}

		/// <summary>
		/// Lightens unless any component would pass 255, in which case it darkens. Example: with an
		/// amount of 20, (100, 100, 100) becomes (120, 120, 120), but a red of 240 would reach 260,
		/// so the whole color darkens to red 220 instead.
		/// </summary>
		internal static Color GetColorShade( Color color, int byAmount )
		{
			// darken the color if lightening it would exceed the maximum component value
			//
			if ( color.R + byAmount > 255 || color.B + byAmount > 255 || color.G + byAmount > 255 )
				return DarkenColor( color, byAmount );

			return LightenColor( color, byAmount );
		}

		/// <summary>
		/// Negates the amount and passes it to DarkenColor, so the clamp at 255 applies here as
		/// well.
		/// </summary>
		internal static Color LightenColor( Color color, int byAmount )
		{
			return DarkenColor( color, -byAmount );
		}

		#endregion Color Helpers

        #endregion Methods
    }
}
