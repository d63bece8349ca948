namespace Infragistics.Win.UltraWinGrid {
	using System;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Collections;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Globalization;
	using Infragistics.Shared;
	using Infragistics.Win;
	using Infragistics.Win.Layout;
	using Infragistics.Win.UltraMessageBox;

	/// <summary>
	/// PrintManager class. Internal class that initiates the actions needed for printing and print previewing the grid
	/// </summary>
	internal class PrintManager
	{
		// Limits the size of the arrays used to keep track of logical pages.
		// Otherwise can run out of memory.
		private static int PAGE_WIDTHS_ARRAY_MAX = 10000;

		// Types of elements we should ignore when printing cards.
		// 
		private static readonly Type[] typesToExcludeFromClippingInCardViewPrinting = new Type[] { typeof( RowUIElement ), typeof( CardLabelAreaUIElement ), typeof( RowCellAreaUIElement ), typeof( CardAreaScrollRegionUIElement ) };

		#region Private Class Instance Variables

		private UltraGrid grid;

		private System.Drawing.Printing.PrintDocument printDocument;

		private Page currentPrintingPage;

		private bool hasCalculatedPageDimensions;

		private LogicalPageLayoutInfo logicalPageLayoutInfoHolder;

		private bool calledFromPrint = false;

		// The default info shared across multiple logical page layout info holders.
		// 
		private LogicalPageLayoutInfo defaultLayoutInfo = null;

		private double scaleFactor;

		// Cached print document and layout info used to find out whether the
		// settings have changed since the last print.
		// 
		private System.Drawing.Printing.PrintDocument cachedPrintDocument = null;

		private LogicalPageLayoutInfo cachedLogicalPageLayoutInfo = null;

		// Some printers have known issues with GDI+ clipping.
		// 
		private bool textNeedsClipping = false;

		private PrintPreviewSettings printPreviewSettings = null;

		// Cached printer metrics.
		// 
		private System.Drawing.Graphics printerMetricsGraphics = null;

		private Size logicalPageDimensions = Size.Empty;

		private long[] pageHOrigin = new long[ PAGE_WIDTHS_ARRAY_MAX ];

		private LogicalPageInfo[] logicalPageList = new LogicalPageInfo[ PAGE_WIDTHS_ARRAY_MAX ];

		// This is the actual space available on the physical page w/o considering the
		// margin.	
		private Size physicalPageMarginBoundsSize = Size.Empty;

		private string[] printerClipError = { "HP LaserJet 4Si",
												"HP LaserJet 6L",
												"Hewlett Packard LaserJet 6L",
												"HP LaserJet 6L (PCL)",
												"HP DeskJet 870cxi"
											 };

		private bool physicalPaperSizeDirtyFlag = true;

		#endregion Private Class Instance Variables

		#region Constructor

		internal PrintManager( UltraGrid grid )
		{
			this.grid = grid;
		}

		#endregion // Constructor

		#region Public Methods

		/// <summary>
		/// Internal Property. Used to get/set the PrintDocument
		/// </summary>
		internal PrintDocument PrintDocument
		{
			get 
			{
				if ( null == this.printDocument )
				{
					this.printDocument = new PrintDocument();
					this.printDocument.PrinterSettings.FromPage = 1;
					this.printDocument.PrinterSettings.ToPage = 1;
					this.printDocument.PrinterSettings.MinimumPage = 1; 
				}
				return this.printDocument;
			}
			set 
			{
				// Update only if the print document is different.
				//    
				if ( this.printDocument != value )
				{
					this.printDocument = value;
				}

				if ( this.printDocument.PrinterSettings.FromPage == 0 )
				{
					this.printDocument.PrinterSettings.FromPage = 1;
					this.printDocument.PrinterSettings.MinimumPage = 1; 
				}
				
				if ( this.printDocument.PrinterSettings.ToPage == 0 )
					this.printDocument.PrinterSettings.ToPage = 1;

				this.physicalPaperSizeDirtyFlag = true;
			}
		}
		
		internal bool CalledFromPrint
		{
			set
			{
				if ( this.calledFromPrint != value )
				{
					this.calledFromPrint = value;
				}
			}
		}

		/// <summary>
		/// Property. Returns the current Page
		/// </summary>
		internal Page CurrentPrintingPage
		{
			get 
			{
				if ( null == currentPrintingPage )
				{
					this.currentPrintingPage = new Page( 0, 0);
				}
				return currentPrintingPage;
			}
		}

		/// <summary>
		/// Returns the info of the specified logical page.
		/// </summary>
		internal LogicalPageInfo GetLogicalPageInfo( int logicalPage )
		{
			return this.logicalPageList[ logicalPage ];
		}

		/// <summary>
		/// Sets the horizontal origin of the specified page.
		/// </summary>
		private void SetPageHOrigin( int page, long origin ) 
		{
			this.pageHOrigin[page] = origin;
		}

		/// <summary>
		/// Returns the horizontal origin of the specified page.
		/// </summary>
		private long GetPageHOrigin( int page ) 
		{
			return this.pageHOrigin[page];
		}

		#region AdjustScrollOffsetForWholeCells

		// Returns the adjustment needed so that the cut off point of a row that uses
		// row layout falls on a cell boundary.
		// 
		private int AdjustScrollOffsetForWholeCells( VisibleRow vr, int scrollOffset )
		{
			UltraGridRow row = vr.Row;
			UltraGridLayout printLayout = this.grid.PrintLayout;
			ColScrollRegion csr = null != printLayout ? printLayout.ActiveColScrollRegion : null;
			GridBagLayoutManager layoutManager = null != row ? row.LayoutManager as GridBagLayoutManager : null;

			if ( null == csr || null == row || null == printLayout || null == layoutManager || !row.UseRowLayoutResolved )
				return 0;

			Rectangle rowRect = vr.GetDimensions( csr, VisibleRowDimensions.OutsideRow, DimOriginBase.Normalized );
			LayoutContainerCalcSize calcSize = row.Band.GetCachedLayoutContainerCalcSize( );
			calcSize.Initialize( rowRect.Size );
			GridBagLayoutItemDimensionsCollection dimensions = layoutManager.GetLayoutItemDimensions( calcSize, null );

			// The scroll offset is negative when the row begins above the region, so negating it
			// gives the cut-off line in row coordinates.
			int cutOffPoint = -scrollOffset;
			GridBagLayoutItemDimensions topMostClippedItem = null;

			foreach ( ILayoutItem item in layoutManager.LayoutItems )
			{
				GridBagLayoutItemDimensions itemDimensions = dimensions.Exists( item ) ? dimensions[ item ] : null;
				if ( null == itemDimensions )
					continue;

				Rectangle bounds = itemDimensions.Bounds;
				// Only items that straddle the cut line count. Items that end exactly at the line
				// are not clipped.
				if ( bounds.Top < cutOffPoint && bounds.Bottom > cutOffPoint )
				{
					if ( null == topMostClippedItem || bounds.Top < topMostClippedItem.Bounds.Top )
						topMostClippedItem = itemDimensions;
				}
			}

			if ( null != topMostClippedItem )
				return Math.Max( 0, cutOffPoint - topMostClippedItem.Bounds.Top );

			return 0;
		}

		#endregion // AdjustScrollOffsetForWholeCells

		internal ClipRowBehavior ClipRowBehaviorResolved 
		{
			get 
			{
				ClipRowBehavior resolvedClipRowBehavior = ( null == this.LogicalPageLayoutInfoHolder ) ? ClipRowBehavior.Default : this.LogicalPageLayoutInfoHolder.ClipRowBehavior;
				if ( ClipRowBehavior.Default == resolvedClipRowBehavior )
					resolvedClipRowBehavior = ClipRowBehavior.PixelBased;

				return resolvedClipRowBehavior;
			}
		}

		#endregion // Public Methods

		#region Private methods
		
		/// <summary>
		/// Private method to calculate the number of logical rows per page to print
		/// </summary>
		private void CalculateFirstRows() 
		{
			// Card-view layouts are calculated separately.
			// 
			if ( this.IsPrintingCards )
			{
				this.CalculateFirstCards( );
				return;
			}

			if ( this.grid.PrintLayout.Rows.VisibleRowCount <= 0 )
			{
				this.AddLogicalPrintPage( null );
				return;
			}

			// Get the first Row				
			UltraGridRow row = this.grid.PrintLayout.Rows.GetFirstVisibleRow();
			
			// Get the RowScrollRegion.
			RowScrollRegion rsr = this.grid.PrintLayout.RowScrollRegions[0];

			bool result = true;
			
			result = this.AddLogicalPrintPage(row);

			if (!result) 
				return;

			int scrollOffset = 0;

			ClipRowBehavior clipRowBehavior = this.ClipRowBehaviorResolved;

			do 
			{					
				// Start logical page
				int headerHeight = this.LogicalPageLayoutInfoHolder.PageHeaderHeight == -1 ? 0 : this.LogicalPageLayoutInfoHolder.PageHeaderHeight;
				int footerHeight = this.LogicalPageLayoutInfoHolder.PageFooterHeight == -1 ? 0 : this.LogicalPageLayoutInfoHolder.PageFooterHeight;

				// Add the border to the header and footer. Border lies outside of the header and footer height
				// according to the way we do printing.
				// 
				headerHeight += 2 * this.grid.PrintLayout.GetBorderThickness( this.LogicalPageLayoutInfoHolder.PageHeaderBorderStyle );
				footerHeight += 2 * this.grid.PrintLayout.GetBorderThickness( this.LogicalPageLayoutInfoHolder.PageFooterBorderStyle );
				
				// Get the rows Extent
				double rowExtent = this.PhysicalPageMarginBoundsSize.Height;
				// The row extent is in unscaled grid units, so the physical height is divided by
				// the scale factor before the header and footer are subtracted.
				rowExtent = rowExtent / this.scaleFactor;
				rowExtent = rowExtent - ( footerHeight + headerHeight );
				
				// Set the Origin of the RowScrollRegion to the room allocate for the headers
				rsr.Origin      =  headerHeight;

				// Set the height of the RowScrollRegion to the extent that remains after the origin
				// has been set
				rsr.Height      =  (int)rowExtent;

				rsr.SetFirstRow( row );

				rsr.scrollOffset = scrollOffset;
			
				// The visible rows are destroyed and rebuilt so that the new origin, height, first
				// row and offset take effect before they are measured.
				rsr.SetDestroyVisibleRows();
				rsr.RegenerateVisibleRows();
				
				// Find the number of rows that can be displayed on one physical Page
				VisibleRowsCollection visRows = rsr.VisibleRows;
				
				// If not even part of a row fits, an empty page is recorded and the pass ends,
				// which avoids an endless loop.
				if (visRows.Count == 0)
				{
					// Since no rows could be added in this logical page, do not add this to the
					// list of logical pages and return
					this.AddLogicalPrintPage(null);
					return;
				}

				// Get the number of rows in the Visible rows array
				int rowCount                    =  0;

				// Enumerate over the array and add the number of visible rows to
				// rowCount
				for ( int i = 0; i < visRows.Count ; i++ ) 
				{
					rowCount++;

					VisibleRow vr =  visRows[i];

					row            =  vr.Row;
					int top = vr.Top;
					int totalHeight = vr.GetTotalHeight( );
					int regionExtent = rsr.Extent;

					// Boundary condition when  we cannot even fit the first Row
					if (top > regionExtent ) 
					{
						// Column headers are too tall
						//
						ErrorEventArgs e = new ErrorEventArgs( ErrorType.Printing, SR.GetString("HeadersAreTooTallToPrint_Text") );

						this.grid.FireEvent( GridEventIds.Error, e );

						if ( false == e.Cancel ) 
						{
							Form f = this.grid.PrintLayout.Form;
							MessageBoxButtons b = MessageBoxButtons.OK;

							UltraMessageBoxManager.Show( f, e.ErrorText, SR.GetString("PrintingError_Dialog_Title"),
								b, MessageBoxIcon.Hand );
						}
						return;
					}

					// Find the cutoff point where we cannot show a complete row
					else if (top + totalHeight > regionExtent ) 
					{
						// For float-point precision and measurement issues, we need to
						// fit the rows in cell-sized chunks. So calculate and adjust
						// the scroll offset here taking into account that we need to
						// do cell-based clipping.
						//
						if ( 1 == rowCount )
						{
							scrollOffset = top - regionExtent;

							// Adjust the scroll offset to the cutoff point if clipping based on cells,
							// in case of first row which is a parent row since they may be cut off vertically.
							//  
							if ( ClipRowBehavior.CellBased == clipRowBehavior )
							{
								int adjustment = this.AdjustScrollOffsetForWholeCells( vr, scrollOffset );

								// The cell adjustment is applied only if it is smaller than the
								// region. A single cell taller than the page would otherwise move
								// the cut back to the same place and loop forever.
								if ( adjustment < regionExtent )
								{
									scrollOffset = scrollOffset + adjustment;
								}
							}
						}
						else
						{
							scrollOffset = 0;
						}

						rsr.SetFirstRow( row );
						rsr.scrollOffset = scrollOffset;
						rsr.RegenerateVisibleRows();
									
						// Add the logical page
						result = this.AddLogicalPrintPage( row, scrollOffset );

						// Break from the loop
						break;
					}
					else
					{
						// This stays false if every visible row fits completely, which means the
						// data has run out and the do-while loop ends.
						result = false;				
					}
				}
							
				// Keep adding next logical pages until we reach the end of data in the data source at which time
				// the above function should return false
			} while (result);
		}

		/// <summary>
		/// Calculates the horizontal origins of the logical pages.
		/// </summary>
		private void CalculateHorizontalOrigins()
		{
			// If printing card-view then do our own calculations.
			// 
			if ( !this.IsPrintingCards )
				this.GetBandsOverallWidth( true );
			else
				this.CalculateCardViewHorizontalOrigins( );
		}
		#endregion // Private methods

		#region Private Methods

		#region CalculatePageDimensions

		/// <summary>
		/// Sets the scaleFactor.
		/// </summary>
		private void SetScaleFactor()
		{
			this.physicalPaperSizeDirtyFlag = true;

			int fitWidthToPages = this.logicalPageLayoutInfoHolder.FitWidthToPages;
			this.scaleFactor = 1.0;

			if (fitWidthToPages > 0) 
			{
				double gridExtent = this.grid.PrintLayout.BandsOverallExtent;
				
				// Get the actual size available on the physical page.
				//
				Size pMargins = this.PhysicalPageMarginBoundsSize;
				double pageWidth = pMargins.Width * fitWidthToPages;

				if(this.GetBandsOverallWidth(false)>pageWidth)
				{
					// The first guess shrinks by the ratio of page width to grid extent, for
					// example 1500 wide pages over a 2000 wide grid gives 0.75. The loop below
					// then steps down by 0.001 until the measured width fits, because column
					// boundaries and page breaks can still push the width over.
					this.scaleFactor = pageWidth/gridExtent;
					while(this.GetBandsOverallWidth(false)>pageWidth)
						this.scaleFactor -= 0.001;
				}
			}
		}

		/// <summary>
		/// Property. Used to get the default logical page info.
		/// </summary>
		internal LogicalPageLayoutInfo DefaultLayoutInfo 
		{
			get 
			{
				if ( null == this.defaultLayoutInfo )
					this.defaultLayoutInfo = new LogicalPageLayoutInfo( grid );
				
				return this.defaultLayoutInfo;
			}
		}

		/// <summary>
		/// Property. Used to get PrintPreviewSettings
		/// </summary>
		internal PrintPreviewSettings PrintPreviewSettings 
		{
			get
			{
				if ( null == this.printPreviewSettings )
					this.printPreviewSettings = new PrintPreviewSettings( );

				return this.printPreviewSettings;
			}
		}

		/// <summary>
		/// Private method to calculate the page dimensions
		/// </summary>
		private void CalculatePageDimensions() 
		{
			Cursor oldCursor = System.Windows.Forms.Cursor.Current;
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

			this.ResetLayoutInfoHolder( );

			this.SetScaleFactor();
			
			this.CalculateHorizontalOrigins();
			
			this.CalculateFirstRows();

			this.hasCalculatedPageDimensions = true;
			
			System.Windows.Forms.Cursor.Current = oldCursor;
		}

		/// <summary>
		/// Returns true if the page dimensions have been calculated.
		/// </summary>
		private bool HasCalculatedPageDimensions 
		{
			get 
			{
				return this.hasCalculatedPageDimensions;
			}
		}

		#endregion // CalculatePageDimensions

		#region AddLogicalPrintPageMethod

		/// <summary>
		/// Internal property to get the logicalPageLayoutInfoHolder
		/// </summary>
		internal LogicalPageLayoutInfo LogicalPageLayoutInfoHolder
		{
			get
			{
				if ( null == this.logicalPageLayoutInfoHolder )
					this.logicalPageLayoutInfoHolder = new LogicalPageLayoutInfo( grid );

				return this.logicalPageLayoutInfoHolder;
			}
		}

		internal LogicalPageInfo CurrentPrintingLogicalPageInfo
		{
			get { return this.GetLogicalPageInfo( this.currentPrintingPage.y ); }
		}

		/// <summary>
		/// Resets the logical page layout info holder to the default layout info.
		/// </summary>
		private void ResetLayoutInfoHolder( )
		{
			// With no default info yet, the current holder is reset in place rather than replaced.
			if ( null == this.defaultLayoutInfo )
			{
				this.LogicalPageLayoutInfoHolder.Reset( );
				return;
			}

			if ( null != this.LogicalPageLayoutInfoHolder )
				this.logicalPageLayoutInfoHolder = this.defaultLayoutInfo.Copy( );
		}

		/// <summary>
		/// Private method to add a logical page</summary>
		/// <param name="row">Row to add</param>
		private bool AddLogicalPrintPage(UltraGridRow row) 
		{
			return this.AddLogicalPrintPage( row, 0 );
		}

		private bool AddLogicalPrintPage( UltraGridRow row, int scrollOffset ) 
		{
			// Each logical page starts from a fresh copy of the default layout info. Changes a
			// handler makes to one page therefore don't carry over to the next.
			this.ResetLayoutInfoHolder( );

			// Let the user set properties on the logical page layout info holder.
			//
			CancelableLogicalPrintPageEventArgs printPageArgs = new CancelableLogicalPrintPageEventArgs( this.printDocument, this.logicalPageLayoutInfoHolder, this.logicalPageDimensions.Height + 1 );

			this.grid.FireEvent( GridEventIds.InitializeLogicalPrintPage, printPageArgs );
			
			// Returning false will stop the page calculations.
			//
			if ( printPageArgs.Cancel ) return false;
				
			this.CalculateHeaderFooterHeights( );
			
			// Save this logical page data in the logical Page list for future use
			this.logicalPageList[ this.logicalPageDimensions.Height ] = new LogicalPageInfo( row, this.logicalPageLayoutInfoHolder, scrollOffset );

			this.logicalPageDimensions.Height++;

			// Fix for partial printing of last page
			if ( PrintRange.AllPages == this.PrintDocument.PrinterSettings.PrintRange)
				return true;
			else
			{
				// When printing a range, stop adding vertical pages once the pages laid out so
				// far, rows times width, pass ToPage. The last page added is still kept, so the
				// page that straddles ToPage is still printed.
				return ( this.logicalPageDimensions.Height * this.logicalPageDimensions.Width ) <= this.printDocument.PrinterSettings.ToPage;
			}
		}

		#endregion // AddLogicalPrintPageMethod
		
		#region CalculateHeaderFooterHeights

		private void CalculateHeaderFooterHeights( )
		{
			if ( -1 == this.logicalPageLayoutInfoHolder.PageFooterHeight )
			{
				if ( null != this.logicalPageLayoutInfoHolder.PageFooter && 0 < this.logicalPageLayoutInfoHolder.PageFooter.Length )
				{
					AppearanceData appData = new AppearanceData( );
					AppearancePropFlags requestedProps = AppearancePropFlags.All;
					this.ResolveSpecifiedAppearance( ref appData, ref requestedProps, 
						this.logicalPageLayoutInfoHolder.HasPageFooterAppearanceBeenModified 
						? this.logicalPageLayoutInfoHolder.PageFooterAppearance : null, StyleUtils.Role.PageFooter );

					// Support for right, left and center aligned parts.
					//
					string[] parts = ( null != logicalPageLayoutInfoHolder.PageFooter ? logicalPageLayoutInfoHolder.PageFooter : "" ).Split(new char[] { '\t' });
					// The sample string "lWg" stands in for an empty part so that every part still
					// measures one line of text height.
					Size leftSize = grid.PrintLayout.CalculateFontSize( ref appData, parts.Length >= 1 && parts[ 0 ].Length > 0 ? parts[ 0 ] : "lWg" );
					Size rightSize = grid.PrintLayout.CalculateFontSize( ref appData, parts.Length >= 2 && parts[ 1 ].Length > 0 ? parts[ 1 ] : "lWg" );
					Size centerSize = grid.PrintLayout.CalculateFontSize( ref appData, parts.Length >= 3 && parts[ 2 ].Length > 0 ? parts[ 2 ] : "lWg" );

					this.logicalPageLayoutInfoHolder.PageFooterHeight = Math.Max( leftSize.Height, Math.Max( rightSize.Height, centerSize.Height ) );
					// The extra 4 units are padding around the text. They add to the border
					// thickness that is added later.
					this.logicalPageLayoutInfoHolder.PageFooterHeight += 4;
				}
			}

			if ( -1 == this.logicalPageLayoutInfoHolder.PageHeaderHeight )
			{
				if ( null != this.logicalPageLayoutInfoHolder.PageHeader && 0 < this.logicalPageLayoutInfoHolder.PageHeader.Length )
				{
					AppearanceData appData = new AppearanceData( );
					AppearancePropFlags requestedProps = AppearancePropFlags.All;
					this.ResolveSpecifiedAppearance( ref appData, ref requestedProps, 
						this.logicalPageLayoutInfoHolder.HasPageHeaderAppearanceBeenModified 
						? this.logicalPageLayoutInfoHolder.PageHeaderAppearance : null, StyleUtils.Role.PageHeader );

					// Support for right, left and center aligned parts.
					//
					string[] parts = ( null != logicalPageLayoutInfoHolder.PageHeader ? logicalPageLayoutInfoHolder.PageHeader : "" ).Split(new char[] { '\t' });
					Size leftSize = grid.PrintLayout.CalculateFontSize( ref appData, parts.Length >= 1 && parts[ 0 ].Length > 0 ? parts[ 0 ] : "lWg" );
					Size rightSize = grid.PrintLayout.CalculateFontSize( ref appData, parts.Length >= 2 && parts[ 1 ].Length > 0 ? parts[ 1 ] : "lWg" );
					Size centerSize = grid.PrintLayout.CalculateFontSize( ref appData, parts.Length >= 3 && parts[ 2 ].Length > 0 ? parts[ 2 ] : "lWg" );

					this.logicalPageLayoutInfoHolder.PageHeaderHeight = Math.Max( leftSize.Height, Math.Max( rightSize.Height, centerSize.Height ) );
					this.logicalPageLayoutInfoHolder.PageHeaderHeight += 4;
				}
			}
		}

		#endregion // CalculateHeaderFooterHeights
 
		#region InternalResolveHeaderAppearance

		internal void InternalResolveHeaderAppearance(ref AppearanceData appData,
														ref AppearancePropFlags requestedProps)
		{
			this.ResolveSpecifiedAppearance(ref appData, ref requestedProps,
											 this.CurrentPrintingLogicalPageInfo.LogicalPageLayoutInfo.HasPageHeaderAppearanceBeenModified
												? this.CurrentPrintingLogicalPageInfo.LogicalPageLayoutInfo.PageHeaderAppearance : null, StyleUtils.Role.PageHeader);
		}

		#endregion // InternalResolveHeaderAppearance
		
		#region InternalResolveFooterAppearance

		internal void InternalResolveFooterAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps)
		{
			this.ResolveSpecifiedAppearance(ref appData, ref requestedProps,
											 this.CurrentPrintingLogicalPageInfo.LogicalPageLayoutInfo.HasPageFooterAppearanceBeenModified
												? this.CurrentPrintingLogicalPageInfo.LogicalPageLayoutInfo.PageFooterAppearance : null, StyleUtils.Role.PageFooter);
		}

		#endregion // InternalResolveFooterAppearance
		
		#region Resolution Orders

		internal void ResolveSpecifiedAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps, Infragistics.Win.Appearance app, StyleUtils.Role role)
		{
			ResolveAppearanceContext context =
				new ResolveAppearanceContext(typeof(UltraGridLayout), requestedProps);

			context.Role = StyleUtils.GetRole(this.grid.PrintLayout, role, out context.ResolutionOrder);

			// Resolve using style.
			//
			if (context.ResolutionOrder.UseStyleBefore)
			{
				StyleUtils.ResolveAppearance(Infragistics.Win.AppStyling.RoleState.Normal, ref appData, ref context);
			}

			// The user's appearance is merged only when a modified appearance was passed and the
			// resolution order allows control settings.
			if (null != app && context.ResolutionOrder.UseControlInfo)
				app.MergeData(ref appData, ref context.UnresolvedProps);

			if (context.ResolutionOrder.UseStyleAfter)
			{
				StyleUtils.ResolveAppearance(Infragistics.Win.AppStyling.RoleState.Normal, ref appData, ref context);
			}

			if (context.UnresolvedProps == 0)
				return;

			// Don't provide inheritance for the colors, instead unresolve the color resolution 
			// entirely. Save the bits of these in recalc so that we can plug these back in later.
			//
			AppearancePropFlags recalc = context.UnresolvedProps &
											( AppearancePropFlags.BackColor |
											AppearancePropFlags.BackColor2 |
											AppearancePropFlags.ForeColor |
											AppearancePropFlags.BorderColor |
											AppearancePropFlags.BorderColor2 );

			context.UnresolvedProps &= ~recalc;

			this.grid.PrintLayout.ResolveAppearance( ref appData, ref context );

			// Now use the saved bits and plug them back in to the unresolvedProps.
			//
			context.UnresolvedProps |= recalc;
		}

		#endregion // Resolution Orders

		#region ShowPrintPreviewDialog
		/// <summary>
		/// Private method to show print preview
		/// </summary>
		internal void ShowPrintPreviewDialog() 
		{
			this.physicalPaperSizeDirtyFlag = true;

			System.Windows.Forms.PrintPreviewDialog printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
			try
			{
				printPreviewDialog.Document = this.PrintDocument;
			
				if ( null != this.printPreviewSettings &&
					-1 != this.printPreviewSettings.Zoom &&
					null != printPreviewDialog.PrintPreviewControl )
				{
					printPreviewDialog.PrintPreviewControl.Zoom = this.printPreviewSettings.Zoom;
				}

				printPreviewDialog.Height = 500;
				printPreviewDialog.Width  = 400;			

				if (  this.PrintPreviewSettings.DialogLeft != -1 ||
					this.PrintPreviewSettings.DialogTop != -1 )
				{
					printPreviewDialog.StartPosition = FormStartPosition.Manual;
				}

				if ( this.PrintPreviewSettings.DialogLeft != -1 )
					printPreviewDialog.Left = this.PrintPreviewSettings.DialogLeft;

				if ( this.PrintPreviewSettings.DialogTop != -1 )
					printPreviewDialog.Top = this.PrintPreviewSettings.DialogTop;

				if ( this.PrintPreviewSettings.DialogHeight != -1 )
					printPreviewDialog.Height = this.PrintPreviewSettings.DialogHeight;

				if ( this.PrintPreviewSettings.DialogWidth != -1 )
					printPreviewDialog.Width = this.PrintPreviewSettings.DialogWidth;

				if ( null != this.PrintPreviewSettings.DialogCaption )
					printPreviewDialog.Text = this.PrintPreviewSettings.DialogCaption;

				if ( null != this.PrintPreviewSettings.DialogIcon )
					printPreviewDialog.Icon = this.PrintPreviewSettings.DialogIcon;

				printPreviewDialog.ShowDialog();

				// Set the print document to null so that we stop depending on the grid.
				//
				printPreviewDialog.Document = null;
			}
			finally
			{
				if (printPreviewDialog != null)
					printPreviewDialog.Dispose();
			}
		}
		#endregion ShowPrintPreviewDialog

		#region SetStartPage
		/// <summary>
		/// Private method to set the start page (logical)
		/// </summary>
		private void SetStartPage()
		{
			if ( PrintRange.AllPages == this.PrintDocument.PrinterSettings.PrintRange)
				this.CurrentPrintingPage.Reset();
			else
				this.ConvertPhysicalToLogicalPage(
					this.CurrentPrintingPage, this.PrintDocument.PrinterSettings.FromPage );
		}

		/// <summary>
		/// Private method to convert the physical page to a logical page
		/// </summary>
		/// <param name="LogicalPage">Converted page</param>
		/// <param name="PhysicalPage">Physical page to be converted</param>
		private void ConvertPhysicalToLogicalPage( Page LogicalPage, int PhysicalPage )
		{
			// Page 1 is handled on its own so the result is 0,0 even before the width is known.
			// For any other page, a Width of zero would divide by zero below.
			if ( PhysicalPage == 1 )
			{    
				LogicalPage.x = 0;
				LogicalPage.y = 0;
				return;
			}

			// This is the inverse of CurrentPrintingPageNumber. With 3 pages across, physical page
			// 8 becomes index 7, which gives x = 7 % 3 = 1 and y = 7 / 3 = 2.
			PhysicalPage = PhysicalPage - 1;
			LogicalPage.x = PhysicalPage % this.logicalPageDimensions.Width;
			LogicalPage.y = PhysicalPage / this.logicalPageDimensions.Width;
		}
		#endregion SetStartPage

		#region GetBandsOverallWidth
		
		/// <summary>
		/// Private method returning the overall width of the bands
		/// </summary>
		/// <returns>Overall width of all the bands</returns>
		private double GetBandsOverallWidth(bool addPageHOrgin)
		{
			// Return 0 if the grid's layout is not initialized. This can happen if
			// the grid gets no data.
			//
			if ( null != this.grid.PrintLayout )
			{
				this.grid.PrintLayout.ColScrollRegions.DirtyMetrics( );

				UltraGridBand band = null;
				UltraGridBand startBand = null;
				double pageExtent = 0, totalExtent = 0;

				double maxTotalExtent = 0;
				
				int bandsCount = this.grid.PrintLayout.SortedBands.Count;
				// The first pass measures every band without recording origins, only to find the
				// widest one.
				for ( int i = 0; i < bandsCount; i++ )
				{
					band = this.grid.PrintLayout.SortedBands[i];

					pageExtent = 0;
					totalExtent = 0;

					this.GetBandOverallWidth( ref pageExtent, ref totalExtent, band, false );

					// Find out the maximum of the band's column widths so that we come up
					// with the correct logical page dimensions.
					//
					if ( totalExtent > maxTotalExtent )
					{
						maxTotalExtent = totalExtent;
						startBand = band;
					}
				}

				// The width is reset to one page, with its origin at the default 0. Height is
				// reset because this runs before the rows are laid out again.
				this.logicalPageDimensions.Width = 1;
				this.logicalPageDimensions.Height = 0;

				pageExtent = 0;
				totalExtent = 0;
				// Only the widest band sets the horizontal page origins. Narrower bands reuse the
				// same breaks.
				this.GetBandOverallWidth( ref pageExtent, ref totalExtent, startBand, addPageHOrgin );
				
				return maxTotalExtent;
			}
			
			return 0.0;
		}

		/// <summary>
		/// Calculates the horizontal extent of the band and the horizontal pages it spans.
		/// </summary>
		/// <param name="pageExtent"></param>
		/// <param name="totalExtent"></param>
		/// <param name="band"></param>
		/// <param name="addPageHOrigin"></param>
		private void GetBandOverallWidth(ref double pageExtent, ref double totalExtent, 
			UltraGridBand band, bool addPageHOrigin ) 
		{
			if ( null == band 
				|| null == band.Columns
				|| null == this.grid.PrintLayout
				|| null == this.grid.PrintLayout.SortedBands )
				return;

			Size physicalPageSize = this.PhysicalPageMarginBoundsSize;

			if ( band.HiddenResolved )	
				return;

			// Get the display orders of columns in the band
			HeadersCollection cols = band.OrderedHeaders;				

			// For column persistence, we need to initialize the scroll
			// regions here.
			this.grid.PrintLayout.GetColScrollRegions(false).InitializeMetrics();
			
			// Work from Left to right, calculating the origins of the columns
			// dependant on the logical pages they will be printed on
			if (cols != null) 
			{
				List<Range> ranges = new List<Range>();

				int maxEnd = 0;
				for ( int i = 0; i < band.Columns.Count; i++ ) 
				{
					UltraGridColumn column = band.Columns[i];

					// Add in the overall extents and origin of the columns
					if (column != null && !column.HiddenResolved )
					{
						int columnOverallOrigin = column.Header.OverallOrigin;
						int columnExtent = column.Header.Extent;

						// For the last column in a level of a group, extend the column to the
						// right edge of the group header.
						//
						if ( band.GroupsDisplayed && RowLayoutStyle.GroupLayout != band.RowLayoutStyle
							&& null != column.Group && column.LastItemInLevel )
						{
							Rectangle headerRect = Rectangle.Empty;
							Rectangle nonClippedRect = Rectangle.Empty;

							column.Group.CalculateHeaderRect( ref headerRect, ref nonClippedRect );

							columnExtent = headerRect.Width - column.RelativeOrigin;
						}

						maxEnd = Math.Max( maxEnd, columnOverallOrigin + columnExtent );

						ranges.Add( new Range( columnOverallOrigin, columnOverallOrigin + columnExtent ) );
					}
				}

				ranges.Sort( );
				// A zero-width sentinel at the right edge lets the final pass handle the last page
				// and its remaining width, even for trailing columns.
				ranges.Add( new Range( maxEnd, maxEnd ) );

				double pageStart = pageExtent;

				ColumnClipMode clipMode = 
					null != this.LogicalPageLayoutInfoHolder
						? this.LogicalPageLayoutInfoHolder.ColumnClipMode : ColumnClipMode.Default;

				// By default, plain bands repeat fixed columns. Grouped or row-layout bands move a
				// clipped column whole to the next page.
				if ( ColumnClipMode.Default == clipMode )
					clipMode = ! band.GroupsDisplayed && ! band.UseRowLayoutResolved 
						? ColumnClipMode.RepeatFixedColumns : ColumnClipMode.RepeatClippedColumns;

				// The algorithm is to group the set of columns from left to 
				// right on pages and then try to as efficiently as possible
				// fill up a page with columns from left to right. This breaks
				// the overall horizontal extent of a grid into a grid of
				// horizontal pages. For each page a horizontal origin in grid
				// coordinates is determined.
				//
				for ( int i = 0; i < ranges.Count; i++ ) 
				{
					Range range = ranges[i];

					// Start a new page if we have more columns then what can be printed on a page.
					//
					while ( this.scaleFactor * ( range.start - pageStart ) > physicalPageSize.Width )
					{
						pageStart += (physicalPageSize.Width - 2) / this.scaleFactor;
						this.StartNewPage(ref pageExtent, ref totalExtent, (long)( pageStart ), 0, addPageHOrigin);
					}

					if ( ColumnClipMode.RepeatClippedColumns == clipMode
						&& this.scaleFactor * ( range.end - pageStart ) > physicalPageSize.Width )
					{
						// Don't start a new page for a column that can't fit on a page anyway.
						//
						bool keepOnPage = this.scaleFactor * ( range.end - range.start ) > physicalPageSize.Width;

						// A column that starts at the row selector origin, within 2 units, is not
						// moved to a new page. This applies only to the first band or to layouts
						// without multi-row tiers.
						if ( !keepOnPage && Math.Abs( band.GetOrigin( BandOrigin.RowSelector ) - range.start ) <= 2 )
						{
							if ( band.Index == 0 || !band.Layout.ViewStyleImpl.HasMultiRowTiers )
								keepOnPage = true;
						}
						
						if ( !keepOnPage )
						{
							// Start a new horizontal page.
							//
							this.StartNewPage( ref pageExtent, ref totalExtent, range.start, range.end - range.start, addPageHOrigin );
							pageStart = range.start;
						}
					}

					// Have to find the last page width, to adjust for the rounding errors
					// 
					if ( i == ranges.Count - 1 )
					{
						// The last page keeps whatever width remains past the page extent already
						// counted, so the total covers the grid's true right edge.
						double remainingWidth = this.scaleFactor * ( range.end - pageStart ) - pageExtent;

						if ( remainingWidth > 0 )
						{
							pageExtent += remainingWidth;
							totalExtent += remainingWidth;
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the size available on the physical page without the margins and borders.
		/// </summary>
		internal Size PhysicalPageMarginBoundsSize
		{
			get
			{
				if ( this.physicalPaperSizeDirtyFlag )
				{
					// DefaultPageSettings is read before the null check below, so a null print
					// document throws here.
					this.physicalPageMarginBoundsSize 
						= new Size( this.printDocument.DefaultPageSettings.PaperSize.Width,
						this.printDocument.DefaultPageSettings.PaperSize.Height );

					// PaperSize is always portrait, so the width and height are swapped for
					// landscape.
					if ( null != this.printDocument && null != this.printDocument.DefaultPageSettings 
						&& this.printDocument.DefaultPageSettings.Landscape )
						this.physicalPageMarginBoundsSize = 
							new Size( this.physicalPageMarginBoundsSize.Height, this.physicalPageMarginBoundsSize.Width );

					// Account for the PageHeaderHeight and PageFooterHeight set by users of the UltraPrintDocument
					if (this.printDocument is Infragistics.Win.Printing.UltraPrintDocument)
					{
						this.physicalPageMarginBoundsSize = ((Infragistics.Win.Printing.UltraPrintDocument)this.printDocument).CalculateAvailablePageSize(this.physicalPageMarginBoundsSize);
					}

					this.physicalPageMarginBoundsSize.Width -=  
						( this.printDocument.DefaultPageSettings.Margins.Right + this.printDocument.DefaultPageSettings.Margins.Left );
					this.physicalPageMarginBoundsSize.Height -= 
						( this.printDocument.DefaultPageSettings.Margins.Bottom + this.printDocument.DefaultPageSettings.Margins.Top );

					UltraGridLayout printLayout = this.grid.PrintLayout;
					// The grid border is drawn inside the margins on both sides, so twice its
					// thickness is taken from each dimension.
					this.physicalPageMarginBoundsSize.Height -= printLayout.GetBorderThickness( printLayout.BorderStyle ) * 2;
					this.physicalPageMarginBoundsSize.Width -=  printLayout.GetBorderThickness( printLayout.BorderStyle ) * 2;
					
					this.physicalPaperSizeDirtyFlag = false;
				}

				return this.physicalPageMarginBoundsSize;
			}
		}

		private void StartNewPage(	ref double pageExtent,
			ref double totalExtent, long origin, double colWidth, bool addPageHOrigin )
		{
			// The current page is padded out to the full page width in the total, and the next
			// page then starts with the width of the column that forced the break.
			totalExtent += ( this.PhysicalPageMarginBoundsSize.Width - pageExtent );
			
			pageExtent += ( this.PhysicalPageMarginBoundsSize.Width - pageExtent );

			colWidth *= this.scaleFactor;

			// Adjust the page extent and total extent.
			// 
			pageExtent += colWidth;
			totalExtent += colWidth;

			// Save this HOrigin.
			//
			if ( addPageHOrigin )
			{
				// The origin goes in at the current width before Width is incremented, so index 0
				// keeps the first page's origin.
				this.SetPageHOrigin( this.logicalPageDimensions.Width, origin );
				this.logicalPageDimensions.Width++;
			}

			pageExtent = colWidth;
		}

		#endregion // GetBandsOverallWidth
		
		#region PrintPage
		/// <summary>
		/// Private method enumerating over pages
		/// </summary>
		internal void PrintPage(object sender, PrintPageEventArgs ev)
		{   
			// Extract the graphics object from event args
			Graphics g = ev.Graphics;

			// PageScale is set only when scaling, so an unscaled print keeps the graphics' own
			// page scale.
			if ( 1.0 != this.scaleFactor )
				g.PageScale = (float)this.scaleFactor;

			this.grid.IsPrinting = true;

			Rectangle marginBounds = ev.MarginBounds;
			if ( 1.0 != this.scaleFactor )
			{
				// The margin bounds are divided by the scale factor because PageScale multiplies
				// everything drawn. At 0.5, a 700 wide margin area becomes a 1400 wide layout
				// rectangle that fills the same physical area.
				marginBounds.X = (int)( marginBounds.X / this.scaleFactor );
				marginBounds.Y = (int)( marginBounds.Y / this.scaleFactor );
				marginBounds.Width = (int)( marginBounds.Width / this.scaleFactor );
				marginBounds.Height = (int)( marginBounds.Height / this.scaleFactor );
			}

			this.grid.PrintLayout.UIElementInternal.Rect = marginBounds;

			// The x index of the current page picks the horizontal origin and the y index picks
			// the row and scroll offset. Page numbers run across first and then down.
			long hOrigin = this.GetPageHOrigin( this.CurrentPrintingPage.x );

			// This test is false on every call, since logicalPageList is created with
			// PAGE_WIDTHS_ARRAY_MAX entries.
			if ( this.logicalPageList.Length == 0 )
			{
				return ;
			}

			LogicalPageInfo lpi = this.GetLogicalPageInfo( this.CurrentPrintingPage.y );

			if ( this.IsPrintingCards )
			{
				UltraGridLayout printLayout = this.grid.PrintLayout;
				printLayout.Rows.FirstVisibleCardRow = lpi.FirstRow;
				printLayout.UIElementInternal.VerifyChildElements( true );
				CardAreaUIElement printCardAreaUIElement = printLayout.UIElementInternal.GetDescendant( typeof( CardAreaUIElement ) ) as CardAreaUIElement;
				// Card pages set the first card and vertical offset, shift the cards left by the
				// page origin, and in cell-based mode blank out cells cut at the bottom or right
				// edge.
				if ( null != printCardAreaUIElement )
				{
					printCardAreaUIElement.CardAreaScrollRegionVerticalOffset = lpi.ScrollOffset;
					printLayout.UIElementInternal.DirtyChildElements( true );
					printLayout.UIElementInternal.VerifyChildElements( true );
					CardAreaScrollRegionUIElement printCardAreaScrollRegionUIElement = printCardAreaUIElement.GetDescendant( typeof( CardAreaScrollRegionUIElement ) ) as CardAreaScrollRegionUIElement;
					if ( null != printCardAreaScrollRegionUIElement )
					{
						AdjustCardElementHorizontalPositions( printCardAreaUIElement, (int)-hOrigin );

						if ( this.ClipRowBehaviorResolved == ClipRowBehavior.CellBased )
						{
							int borderThickness = printLayout.GetBorderThickness( printLayout.BorderStyleResolved );

							if ( IsAnyCardClipped( printCardAreaScrollRegionUIElement, printCardAreaUIElement.Rect.Bottom, true ) )
							{
								int maxExtent = (int)this.GetAvailablePageHeight( borderThickness );

								GetPartiallyClippedElements( printCardAreaUIElement, printCardAreaUIElement.Rect.Bottom, maxExtent, true, 
									ClippedElementAction.Replace,
									PrintManager.typesToExcludeFromClippingInCardViewPrinting );
							}

							if ( IsAnyCardClipped( printCardAreaScrollRegionUIElement, printCardAreaUIElement.Rect.Right, false ) )
							{
								int maxExtent = (int)this.GetAvailablePageWidth( borderThickness );

								GetPartiallyClippedElements( printCardAreaUIElement, printCardAreaUIElement.Rect.Right, maxExtent, false,
									ClippedElementAction.Replace,
									PrintManager.typesToExcludeFromClippingInCardViewPrinting );
							} 
						}
					}
				}
			}
			else
			{	
				// The scroll offset is set before SetFirstRow so that the visible rows rebuilt for
				// this page start partway into the first row, where the previous page cut it off.
				this.grid.PrintLayout.RowScrollRegions[0].scrollOffset = lpi.ScrollOffset;
				this.grid.PrintLayout.RowScrollRegions[0].SetFirstRow( lpi.FirstRow );
				this.grid.PrintLayout.RowScrollRegions[0].SetDestroyVisibleRows();
				this.grid.PrintLayout.ColScrollRegions[ 0 ].Position = (int)hOrigin;
				this.grid.PrintLayout.ColScrollRegions[ 0 ].SetDestroyVisibleHeaders();
			}

			this.grid.PrintLayout.UIElementInternal.Print( g, this.textNeedsClipping );

			this.grid.IsPrinting = false;

			// Are there more pages to print in this document
			ev.HasMorePages = this.NextPageHelper(); 
			
			// The clip flag is cleared after the last page so the next BeginPrint can work it out
			// again.
			if ( false == ev.HasMorePages )
				this.textNeedsClipping = false;
		}

		/// <summary>
		/// Private helper method to determine what a next page is and what is not
		/// </summary>
		/// <returns>Indicator boolean signifying if we have more pages</returns>
		private bool NextPageHelper()
		{
			bool morePages = false;

			// Advance along the n-x dimension
			this.CurrentPrintingPage.x++;

			// If n-x dimension does not have anything left check n-y dimension
			if (this.CurrentPrintingPage.x >= this.logicalPageDimensions.Width)
			{
				// Reset n-x dimension
				this.CurrentPrintingPage.x = 0;

				// Advance to the next page along the n-y dimension
				this.CurrentPrintingPage.y++;

				// If nothing left on the n-y dimension then nothing left on the n-viewport
				if (this.CurrentPrintingPage.y < this.logicalPageDimensions.Height)
					morePages = this.MorePages();
			}
			else 
			{
				morePages = this.MorePages();
			}

			return morePages;
		}

		/// <summary>
		/// Returns true if the print document has more pages to print.
		/// </summary>
		internal bool HasMorePages
		{
			get
			{
				if ( null == this.printDocument )
					return false;

				if ( this.CurrentPrintingPage.y >= this.logicalPageDimensions.Height )
					return false;
				else
					return this.MorePages();
			}
		}

		#endregion // PrintPage

		#region BeginPrint
		internal void BeginPrint(object sender, 
			System.Drawing.Printing.PrintEventArgs e) 
		{           
			// Check to see what values have changed and if so recalculate the page dimensions.
			// 
			if ( this.calledFromPrint )
			{
				this.SaveToCache( );

				// BeforePrint gets the default layout info. Changes made there are compared with
				// the cache taken just before, to decide whether to recompute.
				CancelablePrintEventArgs printdEventArgs = new CancelablePrintEventArgs( this.PrintDocument, this.DefaultLayoutInfo, this.grid.PrintLayout );
				this.grid.FireEvent( GridEventIds.BeforePrint, printdEventArgs );

				if ( printdEventArgs.Cancel )
				{
					e.Cancel = true;
					return;
				}

				// Cached pages are used again unless the settings that affect pagination changed
				// since the last print.
				if ( this.hasCalculatedPageDimensions && this.HaveCacheValuesChanged( ) )
					this.hasCalculatedPageDimensions = false;

				this.textNeedsClipping = this.ShouldClipText( );
			}

			if ( false == this.HasCalculatedPageDimensions )
			{
				this.CalculatePageDimensions( );
				// After a fresh computation the flag is set, so the next BeginPrint fires
				// BeforePrint and checks the cache.
				this.calledFromPrint = true;
			}

			// Make sure the page numbers are displayed correctly when printing
			// a range of pages.
			//
			if ( PrintRange.AllPages != this.PrintDocument.PrinterSettings.PrintRange 
				&& this.PrintDocument.PrinterSettings.FromPage <= 0 )
			{
				this.PrintDocument.PrinterSettings.FromPage = 1;
			}

			// Check for the print document maximum page number to not exceed and make
			// sure that there is the first logical info.
			//
			if ( ( PrintRange.AllPages != this.PrintDocument.PrinterSettings.PrintRange
				&& this.PrintDocument.PrinterSettings.FromPage > this.TotalNumberOfPages )
				|| null == this.logicalPageList || null == this.logicalPageList[ 0 ] )
			{
				e.Cancel = true;
				return;
			}

			this.SetStartPage();
		}
		#endregion BeginPrint

		#region EndPrint
		internal void EndPrint(object sender, 
			System.Drawing.Printing.PrintEventArgs e) 
		{
			this.DisposePrinterMetricsGraphicsHelper( );
		}
		#endregion EndPrint

		#region DisposePrinterMetricsGraphicsHelper
			
		/// <summary>
		/// Helper method for disposing off the printerMetricsGraphics.
		/// </summary>
		internal void DisposePrinterMetricsGraphicsHelper( )
		{
			if ( null != this.printerMetricsGraphics )
			{
				this.printerMetricsGraphics.Dispose( );
				this.printerMetricsGraphics = null;
			}
		}

		#endregion // DisposePrinterMetricsGraphicsHelper

		#region ShouldClipText

		// Checks for printers which have known issues with GDI+ clipping.
		//
		private bool ShouldClipText( ) 
		{
			bool shouldClip = false;

			// By default, clipping is enabled by matching the printer name, case-insensitively,
			// against the listed printers. Override values force it on or off.
			if ( ClippingOverride.Default == this.defaultLayoutInfo.ClippingOverride )
			{
				for (  int i = 0; i < this.printerClipError.Length; i++)
				{
					String printerName = this.printDocument.PrinterSettings.PrinterName.ToUpper( CultureInfo.CurrentCulture );
					String  modPrinterName = this.printerClipError[i].ToUpper( CultureInfo.CurrentCulture );

					if ( -1 != printerName.IndexOf( modPrinterName ) )
						shouldClip = true;
				}
			}
			else if ( ClippingOverride.Yes == this.defaultLayoutInfo.ClippingOverride )
			{
				shouldClip = true;
			}

			return shouldClip;
		}

		#endregion // ShouldClipText

		#region SaveToCache

		// Caches the page settings and layout info so that while previewing and printing
		// we know if those values have changed.
		// 
		private void SaveToCache( )
		{
			this.cachedLogicalPageLayoutInfo = new LogicalPageLayoutInfo( this.grid );
			this.cachedPrintDocument = new PrintDocument( );

			this.cachedLogicalPageLayoutInfo.FitWidthToPages = this.DefaultLayoutInfo.FitWidthToPages;
			this.cachedLogicalPageLayoutInfo.PageFooter = this.DefaultLayoutInfo.PageFooter;
			this.cachedLogicalPageLayoutInfo.PageFooterBorderStyle = this.DefaultLayoutInfo.PageFooterBorderStyle;
			this.cachedLogicalPageLayoutInfo.PageFooterHeight = this.DefaultLayoutInfo.PageFooterHeight;
			this.cachedLogicalPageLayoutInfo.PageHeader = this.DefaultLayoutInfo.PageHeader;
			this.cachedLogicalPageLayoutInfo.PageHeaderBorderStyle = this.DefaultLayoutInfo.PageHeaderBorderStyle;
			this.cachedLogicalPageLayoutInfo.PageHeaderHeight = this.DefaultLayoutInfo.PageHeaderHeight;

			// The page settings are cloned, so later edits to the live document don't change the
			// cached copy used for comparison.
			this.cachedPrintDocument.DefaultPageSettings = (PageSettings)this.PrintDocument.DefaultPageSettings.Clone( );
		}
		
		#endregion // SaveToCache
		
		#region HaveCacheValuesChanged

		/// <summary>
		/// Returns true if the cached values have changed from those currently in the page layout info holder.
		/// </summary>
		/// <returns></returns>
		private bool HaveCacheValuesChanged( ) 
		{
			if ( this.cachedLogicalPageLayoutInfo.FitWidthToPages != this.defaultLayoutInfo.FitWidthToPages ||
				this.cachedLogicalPageLayoutInfo.PageFooter != this.defaultLayoutInfo.PageFooter ||
				this.cachedLogicalPageLayoutInfo.PageFooterBorderStyle != this.defaultLayoutInfo.PageFooterBorderStyle ||
				this.cachedLogicalPageLayoutInfo.PageFooterHeight != this.defaultLayoutInfo.PageFooterHeight ||
				this.cachedLogicalPageLayoutInfo.PageHeader != this.defaultLayoutInfo.PageHeader ||
				this.cachedLogicalPageLayoutInfo.PageHeaderBorderStyle != this.defaultLayoutInfo.PageHeaderBorderStyle ||
				this.cachedLogicalPageLayoutInfo.PageHeaderHeight != this.defaultLayoutInfo.PageHeaderHeight ||
				this.defaultLayoutInfo.HasAppearanceChanged ||
				this.cachedPrintDocument.DefaultPageSettings.Bounds != this.PrintDocument.DefaultPageSettings.Bounds ||
				this.cachedPrintDocument.DefaultPageSettings.Landscape != this.PrintDocument.DefaultPageSettings.Landscape ||
				! this.cachedPrintDocument.DefaultPageSettings.Margins.Equals( this.PrintDocument.DefaultPageSettings.Margins ) ||
				this.cachedPrintDocument.DefaultPageSettings.PaperSize != this.PrintDocument.DefaultPageSettings.PaperSize )
			{
				return true;
			}

			return false;
		}
		#endregion // HaveCacheValuesChanged
		
		#region MorePages
		private bool MorePages() 
		{
			if ( PrintRange.AllPages != this.PrintDocument.PrinterSettings.PrintRange)
				return this.CurrentPrintingPageNumber <= this.PrintDocument.PrinterSettings.ToPage;
			else
				return true;
		}
		#endregion

		#region CurrentPrintingPageNumber

		/// <summary>
		/// Returns the current printing page number.
		/// </summary>
		internal int CurrentPrintingPageNumber
		{
			get
			{
				// This is a one-based physical page number, numbered row-major. With 3 pages
				// across, the logical page x=1, y=2 is page 1 + 1 + 2*3 = 8.
				return this.currentPrintingPage.x + 1 + this.currentPrintingPage.y * this.logicalPageDimensions.Width;
			}
		}

		#endregion // CurrentPrintingPageNumber

		#region TotalNumberOfPages
		internal int TotalNumberOfPages
		{
			get 
			{
				int totalPages = this.logicalPageDimensions.Height * this.logicalPageDimensions.Width;

				return totalPages;
			}
		}
		#endregion // TotalNumberOfPages

		#region PrinterMetricsGraphics

		internal System.Drawing.Graphics PrinterMetricsGraphics
		{
			get
			{
				if ( null == this.printerMetricsGraphics )
					this.printerMetricsGraphics = this.PrintDocument.PrinterSettings.CreateMeasurementGraphics();
				return this.printerMetricsGraphics;
			}
		}
		#endregion // PrinterMetricsGraphics

		#endregion // Private Methods

		#region Card view printing specific stuff

		#region IsPrintingCards

		private bool IsPrintingCards
		{
			get
			{
				// Only the first sorted band's CardView setting decides whether the whole print
				// uses card layout.
				return this.grid.PrintLayout.SortedBands[0].CardView;
			}
		}

		#endregion // IsPrintingCards

		#region AdjustCardElementHorizontalPositions

		private static void AdjustCardElementHorizontalPositions( CardAreaUIElement cardAreaUIElement, int hScrollOffset )
		{
			CardAreaScrollRegionUIElement cardAreaScrollRegionUIElement = cardAreaUIElement.GetDescendant( typeof( CardAreaScrollRegionUIElement ) ) as CardAreaScrollRegionUIElement;
			if ( null != cardAreaScrollRegionUIElement && 0 != hScrollOffset )
			{
				foreach ( UIElement cardElement in cardAreaScrollRegionUIElement.ChildElements )
				{
					cardElement.Offset( hScrollOffset, 0 );
					cardElement.DirtyChildElements( true );
					cardElement.VerifyChildElements( true );
				}
			}
		}

		#endregion // AdjustCardElementHorizontalPositions

		#region AdjustOffsetForCellBasedCutOffPoint

		private static int AdjustOffsetForCellBasedCutOffPoint( CardAreaUIElement cardAreaUIElement, int limit, int maxExtent, bool vertical, int scrollOffset )
		{
			UIElement[] clippedELements = PrintManager.GetPartiallyClippedElements( cardAreaUIElement, limit, maxExtent, vertical, 
				ClippedElementAction.None, PrintManager.typesToExcludeFromClippingInCardViewPrinting );

			// The minimum origin among clipped elements is the cut line that keeps them whole. The
			// shift is used only if it is positive and smaller than the extent, so a full-size
			// move never happens.
			int clippedElementLeftOrigin = int.MaxValue;
			foreach ( UIElement clippedElement in clippedELements )
			{
				int clippedElementOrigin = vertical ? clippedElement.Rect.Top : clippedElement.Rect.Left;
				clippedElementLeftOrigin = Math.Min( clippedElementOrigin, clippedElementLeftOrigin );
			}

			if ( int.MaxValue != clippedElementLeftOrigin )
			{
				int requiredAdjustment = maxExtent - clippedElementLeftOrigin;
				if ( requiredAdjustment > 0 && requiredAdjustment < maxExtent )
				{
					scrollOffset = scrollOffset - requiredAdjustment;
				}
			}

			return scrollOffset;
		}

		#endregion // AdjustOffsetForCellBasedCutOffPoint

		#region CalculateCardViewHorizontalOrigins

		private void CalculateCardViewHorizontalOrigins( )
		{
			UltraGridLayout printLayout = this.grid.PrintLayout;

			if ( printLayout.Rows.VisibleRowCount <= 0 )
				return;

			Size availablePageSize = this.GetAvailablePageSize( printLayout );

			UltraGridRow firstRow = printLayout.Rows.GetFirstVisibleRow( );
			CardAreaUIElement temporaryCardAreaUIElement = GetTemporaryCardAreaUIElement( printLayout, availablePageSize, firstRow );

			UIElement rowUIElement = temporaryCardAreaUIElement.GetDescendant( typeof( RowUIElement ) );
			if ( null == rowUIElement )
				return;

			int rowWidth = rowUIElement.Rect.Right;
			
			// Width is one page with origin zero when the card row fits on one page. Further
			// pages are added below only when the card row is wider than a page.
			this.logicalPageDimensions.Width = this.logicalPageDimensions.Height = 0;
			this.SetPageHOrigin( this.logicalPageDimensions.Width, 0 );
			this.logicalPageDimensions.Width += 1;
			if ( rowWidth > availablePageSize.Width )
			{
				ClipRowBehavior clipRowBehavior = this.ClipRowBehaviorResolved;

				// Each further page begins one available width to the right, moved back to a cell
				// edge in cell-based mode. The temporary card area is shifted so the next check
				// sees positions relative to the new page.
				int scrollOffset = availablePageSize.Width;

				while ( scrollOffset < rowWidth )
				{
					if ( clipRowBehavior == ClipRowBehavior.CellBased )
						scrollOffset = PrintManager.AdjustOffsetForCellBasedCutOffPoint( temporaryCardAreaUIElement, availablePageSize.Width, availablePageSize.Width, false, scrollOffset );

					this.SetPageHOrigin( this.logicalPageDimensions.Width, scrollOffset );
					this.logicalPageDimensions.Width += 1;
					
					PrintManager.AdjustCardElementHorizontalPositions( temporaryCardAreaUIElement, -scrollOffset );

					scrollOffset += availablePageSize.Width;
				}
			}
		}

		#endregion // CalculateCardViewHorizontalOrigins

		#region CalculateFirstCards

		private void CalculateFirstCards( )
		{
			UltraGridLayout printLayout = this.grid.PrintLayout;

			if ( printLayout.Rows.VisibleRowCount <= 0 )
			{
				this.AddLogicalPrintPage( null );
				return;
			}

			// Get the first Row				
			UltraGridRow row = printLayout.Rows.GetFirstVisibleRow( );

			bool result = true;

			result = this.AddLogicalPrintPage( row );

			if ( !result )
				return;

			int scrollOffset = 0;

			ClipRowBehavior clipRowBehavior = this.ClipRowBehaviorResolved;

			CardAreaUIElement temporaryCardAreaUIElement = null;

			do
			{
				Size availablePageSize = this.GetAvailablePageSize( printLayout );

				// Assign the cards to the rows without changing the scroll position.
				row.ParentCollection.FirstVisibleCard = row;

				if ( null == temporaryCardAreaUIElement )
				{
					temporaryCardAreaUIElement = GetTemporaryCardAreaUIElement( printLayout, availablePageSize, row );
				}
				int totalVisibleCards = temporaryCardAreaUIElement.TotalVisibleCards;

				int temporaryCardAreaHeight = temporaryCardAreaUIElement.Rect.Height;
				// Vertical pages inside one set of cards are found by stepping down one card-area
				// height at a time while any card extends past the current limit.
				scrollOffset = temporaryCardAreaHeight;

				CardAreaScrollRegionUIElement temporaryCardAreaScrollRegionUIElement = temporaryCardAreaUIElement.GetDescendant( typeof( CardAreaScrollRegionUIElement ) ) as CardAreaScrollRegionUIElement;
				if ( null != temporaryCardAreaScrollRegionUIElement )
				{
					bool anyCardPartiallyClippedBottom = IsAnyCardClipped( temporaryCardAreaScrollRegionUIElement, scrollOffset, true );
					while ( anyCardPartiallyClippedBottom )
					{
						if ( clipRowBehavior == ClipRowBehavior.CellBased )
							scrollOffset = PrintManager.AdjustOffsetForCellBasedCutOffPoint( temporaryCardAreaUIElement, scrollOffset, scrollOffset, true, scrollOffset );

						result = this.AddLogicalPrintPage( row, scrollOffset );

						scrollOffset += temporaryCardAreaHeight;
						anyCardPartiallyClippedBottom = IsAnyCardClipped( temporaryCardAreaScrollRegionUIElement, scrollOffset, true );
					}
				}
				// Skip past all the cards this area showed to find the first row of the next set.
				row = printLayout.Rows.GetRowAtVisibleIndexOffset( row, totalVisibleCards );

				if ( null == row )
					result = false;
				else
					result = this.AddLogicalPrintPage( row );
			}
			while ( result );
		}

		#endregion // CalculateFirstCards

		#region GetAvailablePageSize

		private Size GetAvailablePageSize( )
		{
			UltraGridLayout printLayout = this.grid.PrintLayout;

			return this.GetAvailablePageSize( printLayout );
		}

		private Size GetAvailablePageSize( UltraGridLayout printLayout )
		{
			int borderThickness = printLayout.GetBorderThickness( printLayout.BorderStyleResolved );

			int availableWidth = (int)this.GetAvailablePageWidth( borderThickness );
			int availableHeight = (int)this.GetAvailablePageHeight( borderThickness );

			return new Size( availableWidth, availableHeight );
		}

		#endregion // GetAvailablePageSize

		#region GetAvailablePageHeight

		private double GetAvailablePageHeight( int borderThickness )
		{
			double footerHeight = this.LogicalPageLayoutInfoHolder.PageFooterHeight == -1 ? 0 : this.LogicalPageLayoutInfoHolder.PageFooterHeight; 
			double headerHeight = this.LogicalPageLayoutInfoHolder.PageHeaderHeight == -1 ? 0 : this.LogicalPageLayoutInfoHolder.PageHeaderHeight;

			headerHeight += 2 * this.grid.PrintLayout.GetBorderThickness( this.LogicalPageLayoutInfoHolder.PageHeaderBorderStyle );
			footerHeight += 2 * this.grid.PrintLayout.GetBorderThickness( this.LogicalPageLayoutInfoHolder.PageFooterBorderStyle );

			Size sz = this.PhysicalPageMarginBoundsSize; 
			// The height is in unscaled units. The physical height divided by the scale, minus the
			// header, footer and both grid borders.
			double availableHeight = sz.Height / this.scaleFactor - ( footerHeight + headerHeight ) - borderThickness * 2;
			return availableHeight;
		}

		#endregion // GetAvailablePageHeight

		#region GetAvailablePageWidth

		private double GetAvailablePageWidth( int borderThickness )
		{
			Size sz = this.PhysicalPageMarginBoundsSize;
			double availableWidth = sz.Width / this.scaleFactor - ( borderThickness * 2 );
			return availableWidth;
		}

		#endregion // GetAvailablePageWidth

		#region GetPartiallyClippedElements

		private static UIElement[] GetPartiallyClippedElements( UIElement containingElement, int limit, int maxExtent, bool vertical, ClippedElementAction action, Type[] excludedTypes )
		{
			List<UIElement> clippedElements = new List<UIElement>( );
			GetPartiallyClippedElementsHelper( containingElement, limit, maxExtent, vertical, action, clippedElements, excludedTypes );
			return clippedElements.ToArray( );
		}

		#endregion // GetPartiallyClippedElements

		#region GetPartiallyClippedElementsHelper

		private static void GetPartiallyClippedElementsHelper( UIElement containingElement, int limit, int maxExtent, bool vertical, ClippedElementAction action, List<UIElement> clippedElementsList, Type[] excludedTypes )
		{
			// A snapshot array is walked because Replace and Remove change ChildElements during
			// the loop.
			UIElement[] elements = ( (ArrayList)containingElement.ChildElements ).ToArray(typeof(UIElement)) as UIElement[];
			for ( int i = 0; i < elements.Length; i++)
			{
				UIElement element = elements[i];

				if ( !PrintManager.IsObjectOfType( element, excludedTypes )
					&& IsElementClipped( element, limit, maxExtent, vertical ) )
				{
					clippedElementsList.Add( element );
					switch ( action )
					{
						case ClippedElementAction.None:
							break;
						case ClippedElementAction.Replace:
							containingElement.ChildElements.Remove( element );

							// In Replace mode, the clipped element is covered with a white blank
							// of the same rectangle, so a partial cell never prints.
							BlankUIElement blankElement = new BlankUIElement( containingElement );
							blankElement.Rect = element.Rect;
							containingElement.ChildElements.Add( blankElement );
							break;
						case ClippedElementAction.Remove:
							containingElement.ChildElements.Remove( element );
							break;
					}
				}
				else
				{
					GetPartiallyClippedElementsHelper( element, limit, maxExtent, vertical, action, clippedElementsList, excludedTypes );
				}
			}
		}

		#endregion // GetPartiallyClippedElementsHelper

		#region IsCardElementClipped
		
		private static bool IsCardElementClipped( UIElement element, int limit, bool vertical )
		{
			int offset = vertical ? element.Rect.Bottom : element.Rect.Right;
			// A card counts as clipped when its bottom or right edge passes the limit, even if it
			// lies wholly beyond it.
			return offset > limit;
		} 

		#endregion // IsCardElementClipped

		#region IsElementClipped

		private static bool IsElementClipped( UIElement element, int limit, int maxExtent, bool vertical )
		{
			int origin;
			int extent = vertical ? element.Rect.Height : element.Rect.Width;

			// Elements larger than the max extent, or starting at a negative position, are never
			// reported, because they cannot fit whole on any page.
			if ( extent > maxExtent )
				return false;

			origin = vertical ? element.Rect.Top : element.Rect.Left;
			if( origin < 0 ) 
				return false; 

			int end = vertical ? element.Rect.Bottom : element.Rect.Right;

			// An element counts as clipped only when it straddles the limit. One that ends exactly
			// at the limit is not.
			return ( origin < limit ) && ( end > limit );
		}

		#endregion // IsElementClipped

		#region IsAnyCardClipped

		private static bool IsAnyCardClipped( CardAreaScrollRegionUIElement cardAreaScrollRegionUIElement, int limit, bool vertical )
		{
			foreach ( UIElement element in cardAreaScrollRegionUIElement.ChildElements )
			{
				if ( IsCardElementClipped( element, limit, vertical ) )
					return true;
			}

			return false;
		}

		#endregion // IsAnyCardClipped

		#region GetTemporaryCardAreaUIElement

		private static CardAreaUIElement GetTemporaryCardAreaUIElement(UltraGridLayout printLayout, Size size, UltraGridRow firstRow)
		{
			// The temporary card area is parented to the print layout's row and column
			// intersection element, and it is used only to measure card layout.
			CardAreaUIElement availableCardArea = new CardAreaUIElement( printLayout.UIElementInternal.GetDescendant( typeof( RowColRegionIntersectionUIElement ) ), firstRow );
			availableCardArea.Rect = new Rectangle( 0, 0, size.Width, size.Height );
			availableCardArea.VerifyChildElements( true );
			return availableCardArea;
		}

		#endregion // GetTemporaryCardAreaUIElement

		#region IsObjectOfType

		private static bool IsObjectOfType( object o, Type[] types )
		{
			foreach ( Type type in types )
			{
				// The test is true when o's type is the listed type or a base of it. A subclass of
				// a listed type is not excluded.
				if ( o.GetType( ).IsAssignableFrom( type ) )
					return true;
			}

			return false;
		}

		#endregion // IsObjectOfType

		#region BlankUIElement Class

		internal class BlankUIElement : UIElement
		{
			internal BlankUIElement( UIElement parent ) : base( parent )
			{
			}

			protected override void DrawBackColor( ref UIElementDrawParams drawParams )
			{
				drawParams.Graphics.FillRectangle( Brushes.White, drawParams.Element.Rect );
			}
		}

		#endregion // BlankUIElement Class

		#region ClippedElementAction

		private enum ClippedElementAction
		{
			None,
			Replace,
			Remove
		}

		#endregion // ClippedElementAction

		#region Range class

		// Wraps logic for finding horizontal extent of pages in a class
		private class Range : System.IComparable
		{
			internal Range(int start, int end)
			{
				this.start = start;
				this.end = end;
			}
			internal int start;
			internal int end;

			#region IComparable Members

			public int CompareTo(object x)
			{
				// Null sorts first. Ranges order by start and then by end.
				if (x == null)
					return 1;

				int result = this.start.CompareTo(((Range)x).start);
				if (result == 0)
					result = this.end.CompareTo(((Range)x).end);

				return result;
			}

			#endregion
		}

		#endregion //Range class

		#endregion // Card view printing specific stuff
	}
}
