namespace Infragistics.Win.UltraWinSchedule
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Drawing.Design;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;

	using Infragistics.Shared;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinEditors;

	public partial class UltraDayView : ControlWithActivityBase, IUltraLicensedComponent, 
		ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient
	{
		#region Column Scrolling

		/// <summary>
		/// Gets/Sets a setting determining how columns are scrolled.  This setting may be overridden by the keyboard mapping for scrolling.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_ColumnScrolling")]
		[LocalizedCategory("LC_Behavior")]
		public Infragistics.Win.UltraWinSchedule.DayViewColumnScrolling ColumnScrolling
		{
			get
			{ 
				return this.columnScrolling; 
			}

			set
			{
				if ( value != this.columnScrolling )
				{
					// Enum.IsDefined rejects integers cast to the enum that match no named member.
					// The check runs before the field is written, so a rejected value leaves the
					// setting unchanged.
					if (!Enum.IsDefined(typeof(Infragistics.Win.UltraWinSchedule.DayViewColumnScrolling), value))
					{
						throw new ArgumentOutOfRangeException("DayViewColumnScrolling");
					}

					this.columnScrolling = value;

					this.DirtyColumnGroupScrollbar();

					this.NotifyPropChange( PropertyIds.ColumnScrolling );
				}
			}
		}

		/// <summary>
		/// Returns whether the ColumnScrolling property should be serialized. (For Infragistics internal use)
		/// </summary>
		protected bool ShouldSerializeColumnScrolling()
		{
			// Only a value other than Default is written by the designer.
			return this.columnScrolling != Infragistics.Win.UltraWinSchedule.DayViewColumnScrolling.Default;
		}
	
		/// <summary>
		/// Resets the ColumnScrolling property to its default value.
		/// </summary>
		/// <remarks>
		/// This method allows the ColumnScrolling to be reset by code or in the property grid.
		/// The resulting value will be dependent upon the ColumnScrolling.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetColumnScrolling()
		{
			this.ColumnScrolling =
				Infragistics.Win.UltraWinSchedule.DayViewColumnScrolling.Default;
		}

		/// <summary>
		/// Returns the resolved value of the ColumnScrolling property.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Infragistics.Win.UltraWinSchedule.DayViewColumnScrolling ColumnScrollingResolved
		{
			// The Default value resolves to ColumnsAcrossGroups.
			get
			{
				if (this.columnScrolling != Infragistics.Win.UltraWinSchedule.DayViewColumnScrolling.Default)
					return this.columnScrolling;

				return Infragistics.Win.UltraWinSchedule.DayViewColumnScrolling.ColumnsAcrossGroups;
			}
		}

		#endregion Column Scrolling

		#region CurrentState
		/// <summary>
		/// Returns the current state of the control.
		/// </summary>
		/// <remarks>
		/// The returned value is determined by the current state of the
		/// control based upon the items set on the day or item.
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public UltraDayViewState CurrentState
		{
			// Builds a set of flags describing what the control is doing right now. Each check
			// below adds its flag on its own, so several flags can be set together.
			get
			{
				UltraDayViewState state = 0;

				// if we are in edit mode set the appointment in edit flag
				//
				if ( this.InPlaceApptEditManager.EditInProgress ||
					this.InPlaceApptEditManager.EditIsPending )
				{
					state |= UltraDayViewState.AppointmentInEdit;
				}

				if ( this.selectingTimeSlots )
				{
					state |= UltraDayViewState.SelectingTimeSlots;
				}

				if ( this.appointmentDragData != null )
				{
					state |= UltraDayViewState.DraggingAppointments;
				}

				// A range whose dates are still DateTime.MinValue is not reported as a selection.
				// Both ends must be past that date.
				if ( this.selectedTimeSlotRange != null )
				{
					if ( this.selectedTimeSlotRange.StartDateTime.Date > DateTime.MinValue )
					{
						if ( this.selectedTimeSlotRange.EndDateTime.Date > DateTime.MinValue )
						{
							state |= UltraDayViewState.TimeSlotSelected;
						}
					}
				}

				if ( this.SelectedVisibleDays.Count != 0 )
				{
					state |= UltraDayViewState.VisibleDaySelected;
				}

				if ( this.AppointmentResizeData.Resizing )
				{
					state |= UltraDayViewState.ResizingAppointment;
				}

				if ( this.CalendarInfo.SelectedAppointments.Count > 0 )
				{
					state |= UltraDayViewState.AppointmentsSelected;
				}

				// This reads the field, not the SelectedTimeSlotRange property. Reading the
				// property would create a default range, so asking for the state would change the
				// selection.
				if ( this.selectedTimeSlotRange != null )
				{					
					DateTime startDate = this.selectedTimeSlotRange.StartDateTime.Date;
					DateTime endDate = this.selectedTimeSlotRange.EndDateTime.Date;
					

					// The ref argument overwrites only the local copy. The selected range itself
					// stays as it is.
					if ( this.CalendarInfo.GetClosestSelectableDate( startDate, ClosestDayToReturn.Before, ref startDate ) )
					{
						state |= UltraDayViewState.PreviousDayIsInMinMaxRange;
					}
					

					if ( this.CalendarInfo.GetClosestSelectableDate( endDate, ClosestDayToReturn.After, ref endDate ) )
					{
						state |= UltraDayViewState.NextDayIsInMinMaxRange;
					}
				}

				if ( this.groupingStyle != DayViewGroupingStyle.NoGrouping )
				{
					state |= UltraDayViewState.Grouping;

					// Active owner locking is reported only while grouping is on.
					if ( this.ActiveOwnerLocked )
					{
						state |= UltraDayViewState.ActiveOwnerLocked;
					}
				}

				if ( this.autoAppointmentCreate )
				{
					state |= UltraDayViewState.AutoAppointmentCreate;
				}

				return state;
			}
		}
		#endregion CurrentState

		#region Cursor
		/// <summary>
		/// Returns or sets the Cursor.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		[Browsable(false)]
		public override Cursor Cursor
		{		
			get
			{
				return base.Cursor;
			}
			set
			{
				base.Cursor = value;
			}
		}
		#endregion Cursor

		#region EditAppearance
		/// <summary>
		/// Provides access to the appearance used to draw time slot edit portions entered.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_EditAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase EditAppearance
		{
			// The holder is created lazily, and the handler is attached only when it is created,
			// so it is never attached twice. Collection is reassigned on every read so the holder
			// follows the current Appearances collection.
			get
			{
				if ( this.editAppearanceHolder == null )
				{
					this.editAppearanceHolder = new AppearanceHolder();

					this.editAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				this.editAppearanceHolder.Collection = this.Appearances;

				return this.editAppearanceHolder.Appearance;
			}

			set
			{
				// Assigning to a missing or empty holder always goes through, even with the same
				// value. It invalidates and raises the notification.
				if ( this.editAppearanceHolder == null ||
					 ! this.editAppearanceHolder.HasAppearance ||
					 value != this.editAppearanceHolder.Appearance )
				{
					if ( this.editAppearanceHolder == null )
					{
						this.editAppearanceHolder = new AppearanceHolder();

						this.editAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					this.editAppearanceHolder.Collection = this.Appearances;
					this.editAppearanceHolder.Appearance = value;

					this.Invalidate();

					this.NotifyPropChange( PropertyIds.EditAppearance );
				}
			}
		}

		/// <summary>
		/// Indicates whether the control has an appearance object
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HasEditAppearance
		{
			get{ return this.editAppearanceHolder != null &&
					this.editAppearanceHolder.HasAppearance; }
		}

		/// <summary>
		/// Returns whether the EditAppearance property should be serialized. (For Infragistics internal use)
		/// </summary>
		protected bool ShouldSerializeEditAppearance()
		{
			// An appearance is serialized only if a holder exists, it has an appearance, and the
			// holder itself reports something to save.
			return this.HasEditAppearance &&
				this.editAppearanceHolder.ShouldSerialize();
		}
	
		/// <summary>
		/// Resets the EditAppearance property to its default value.
		/// </summary>
		/// <remarks>
		/// This method allows the EditAppearance to be reset by code or in the property grid.
		/// The resulting value will be dependent upon the EditAppearance.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetEditAppearance() 
		{
			// Nothing happens when no appearance was ever assigned.
			if ( this.HasEditAppearance )
				this.editAppearanceHolder.Reset();
		}

		#endregion EditAppearance
	
		#region EventManager
		/// <summary>
		/// Returns the instance of the EventManager object that hosts
		/// the collection of events used by this day view.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DayViewEventManager EventManager
		{
			// The manager is created on first access and reused after that.
			get
			{
				if ( this.eventManager == null )
					this.eventManager = new DayViewEventManager( this );

				return this.eventManager;
			}
		}
		#endregion EventManager

		#region FirstVisibleTimeSlot
		/// <summary>
		/// Provides access to the first visible time slot.
		/// </summary>
		/// <remarks>
		/// <para>Use this property to set or access the first visible time slot timeslot.</para>
		/// </remarks>
		[Browsable( false )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Infragistics.Win.UltraWinSchedule.TimeSlot FirstVisibleTimeSlot
		{
			get
			{
				return this.TimeSlots[this.FirstVisibleTimeSlotIndex];
			}

			set
			{
				// The time slot scrollbar metrics are reset before the new index is stored.
				// Assigning the slot that is already first does nothing.
				if ( value.Index != this.FirstVisibleTimeSlotIndex )
				{
					this.ResetTimeSlotScrollbarMetrics();

					this.FirstVisibleTimeSlotIndex = value.Index;

					this.NotifyPropChange( PropertyIds.FirstVisibleTimeSlot );
				}
			}
		}
		#endregion FirstVisibleTimeSlot

		#region Font
		[EditorBrowsable (EditorBrowsableState.Never)]
		[Browsable(false)]
		public override Font  Font  
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
			}
		}
		#endregion Font

		#region ForeColor
		/// <summary>
		/// Gets/Sets the ForeColor of the control (Not applicable for this control).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Color  ForeColor  
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;
			}
		}
		#endregion ForeColor

		#region GroupingStyle
		/// <summary>
		/// Gets/Sets how owners are grouped and displayed within columns.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_GroupingStyle")]
		[LocalizedCategory("LC_Behavior")]
		public Infragistics.Win.UltraWinSchedule.DayViewGroupingStyle GroupingStyle
		{
			get
			{ 
				return this.groupingStyle; 
			}

			set
			{
				if ( value != this.groupingStyle )
				{
					// Undefined enum values are rejected before the field changes.
					if (!Enum.IsDefined(typeof(Infragistics.Win.UltraWinSchedule.DayViewGroupingStyle), value))
					{
						throw new ArgumentOutOfRangeException("DayViewGroupingStyle");
					}

					this.groupingStyle = value;

					this.NotifyPropChange( PropertyIds.GroupingStyle );
				}
			}
		}

		/// <summary>
		/// Returns whether the GroupingStyle property should be serialized. (For Infragistics internal use)
		/// </summary>
		protected bool ShouldSerializeGroupingStyle()
		{
			return this.groupingStyle != Infragistics.Win.UltraWinSchedule.DayViewGroupingStyle.NoGrouping;
		}
	
		/// <summary>
		/// Resets the GroupingStyle property to its default value.
		/// </summary>
		/// <remarks>
		/// This method allows the GroupingStyle to be reset by code or in the property grid.
		/// The resulting value will be dependent upon the GroupingStyle.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetGroupingStyle()
		{
			this.GroupingStyle =
				Infragistics.Win.UltraWinSchedule.DayViewGroupingStyle.NoGrouping;
		}
		#endregion GroupingStyle

		#region HideScrollbar
		/// <summary>
		/// Gets/Sets whether the scrollbar is visible.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_ScrollbarVisible")]
		[LocalizedCategory("LC_Appearance")]
		public bool ScrollbarVisible
		{
			get
			{ 
				return this.scrollbarVisible; 
			}

			set
			{
				if ( value != this.scrollbarVisible )
				{
					this.scrollbarVisible = value;

					this.ControlUIElement.DirtyChildElements();

					this.NotifyPropChange( PropertyIds.ScrollbarVisible );
				}
			}
		}

		/// <summary>
		/// Returns whether the ScrollbarVisible property should be serialized. (For Infragistics internal use)
		/// </summary>
		protected bool ShouldSerializeScrollbarVisible()
		{
			// Only the non-default value, a hidden scrollbar, is serialized.
			return !this.scrollbarVisible;
		}
	
		/// <summary>
		/// Resets the ScrollbarVisible property to its default value.
		/// </summary>
		/// <remarks>
		/// This method allows the ScrollbarVisible to be reset by code or in the property grid.
		/// The resulting value will be dependent upon the ScrollbarVisible.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetScrollbarVisible()
		{
			this.ScrollbarVisible = true;
		}
		#endregion HideScrollbar

		#region HideTimeSlotDescriptorArea
		/// <summary>
		/// Gets/Sets whether the time slot descriptor area is hidden.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_HideTimeSlotDescriptorArea")]
		[LocalizedCategory("LC_Appearance")]
		public bool HideTimeSlotDescriptorArea
		{
			get
			{ 
				return this.hideTimeSlotDescriptorArea; 
			}

			set
			{
				if ( value != this.hideTimeSlotDescriptorArea )
				{
					this.hideTimeSlotDescriptorArea = value;

					this.TimeSlotDescriptorAreaMetrics.WidthDirty = true;

					this.VerifyCurrentTimeIndicatorVisibility();

					this.ControlUIElement.DirtyChildElements();

					this.NotifyPropChange( PropertyIds.HideTimeSlotDescriptorArea );
				}
			}
		}

		/// <summary>
		/// Returns whether the HideTimeSlotDescriptorArea property should be serialized. (For Infragistics internal use)
		/// </summary>
		protected bool ShouldSerializeHideTimeSlotDescriptorArea()
		{
			return this.hideTimeSlotDescriptorArea;
		}
	
		/// <summary>
		/// Resets the HideTimeSlotDescriptorArea property to its default value.
		/// </summary>
		/// <remarks>
		/// This method allows the HideTimeSlotDescriptorArea to be reset by code or in the property grid.
		/// The resulting value will be dependent upon the HideTimeSlotDescriptorArea.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHideTimeSlotDescriptorArea()
		{
			this.HideTimeSlotDescriptorArea = false;
		}
		#endregion HideTimeSlotDescriptorArea

		#region IdleTimeBarColor
		/// <summary>
		/// Gets/Sets a coloring used for the idle time color bar.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_IdleTimeBarColor")]
		[LocalizedCategory("LC_Appearance")]
		public System.Drawing.Color IdleTimeBarColor
		{
			get
			{ 
				return this.idleTimeBarColor; 
			}

			set
			{
				if ( value != this.idleTimeBarColor )
				{
                    this.idleTimeBarColor = value;

					this.Invalidate();

					this.NotifyPropChange( PropertyIds.IdleTimeBarColor );
				}
			}
		}

		/// <summary>
		/// Returns whether the IdleTimeBarColor property should be serialized. (For Infragistics internal use)
		/// </summary>
		protected bool ShouldSerializeIdleTimeBarColor()
		{
			// White is the default and is not serialized.
			return Color.White != this.idleTimeBarColor;
		}
	
		/// <summary>
		/// Resets the IdleTimeBarColor property to its default value.
		/// </summary>
		/// <remarks>
		/// This method allows the BackColor to be reset by code or in the property grid.
		/// The resulting value will be dependent upon the IdleTimeBarColor.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetIdleTimeBarColor()
		{
			this.IdleTimeBarColor = Color.White;
		}
		#endregion IdleTimeBarColor

		#region InViewColumns

		/// <summary>
		/// Returns the collection of columns that are currently in view.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public InViewColumnsCollection InViewColumns
		{
			get
			{
				// The collection is created on first access and reused after that.
				if (this.inViewColumns == null)
					this.inViewColumns = new InViewColumnsCollection(this);

				return this.inViewColumns;
			}
		}
		#endregion // InViewColumns

		#region InViewColumnCount

		/// <summary>
		/// Returns the number of columns that are currently in view.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int InViewColumnCount
		{
			get
			{
				return this.GetInViewColumnCount(this.preferredColumnWidth);
			}
		}


		/// <summary>
		/// Works out how many columns fit in the day area. A positive preferred column width wins
		/// over the preferred column count. The minimum column width caps the result. When grouping
		/// without scrolling across groups, the count is cut to whole groups. Example: 700 pixels
		/// wide, preferred width 100 and 10 logical columns gives 7 columns.
		/// </summary>
		internal int GetInViewColumnCount(int preferredColWidth )
		{
			int logicalColumnCount = this.LogicalColumnCount;

			int inViewColumnCount = logicalColumnCount;

			int dayAreaWidth = 0;

			// The width is read only once the handle exists and initialization is over. Until then
			// it stays 0, so the branches below fall back to the preferred column count instead of
			// the width.
			if ( ! this.initializing &&
				this.IsHandleCreated )
				dayAreaWidth = this.DayAreaWidth;

			if ( preferredColWidth > 0 &&
				dayAreaWidth > 0 )
			{
				// At least one column is kept even when the day area is narrower than the
				// preferred width. For example, 80 pixels with a preferred width of 100 gives 0,
				// which is raised to 1.
				inViewColumnCount = Math.Max( 1, dayAreaWidth / preferredColWidth );
				inViewColumnCount = Math.Min( inViewColumnCount, logicalColumnCount );
			}
			else
			{
				if ( this.preferredInViewColumnCount > 0 )
					inViewColumnCount = Math.Min( this.preferredInViewColumnCount, logicalColumnCount );
				else
					inViewColumnCount = logicalColumnCount;
			}

			// This cap comes after the preferred settings, so the minimum column width overrides
			// both. Example: 300 pixels with a minimum width of 50 allows at most 6 columns,
			// whatever was preferred.
			if ( dayAreaWidth > 0 )
			{
				int maxInViewColumnCountBasedOnMinColWidth = dayAreaWidth / this.MinimumColumnWidth;

				maxInViewColumnCountBasedOnMinColWidth = Math.Max( 1, maxInViewColumnCountBasedOnMinColWidth );

				inViewColumnCount = Math.Min( maxInViewColumnCountBasedOnMinColWidth, inViewColumnCount );
			}

			// The Math.Max calls above can leave 1 even with no logical columns, so zero has to be
			// returned here. Returning early also keeps the per-group count below from being 0 and
			// used as a divisor.
			if ( logicalColumnCount == 0 )
				return 0;

			if ( this.ColumnScrollingResolved != Infragistics.Win.UltraWinSchedule.DayViewColumnScrolling.ColumnsAcrossGroups &&
				this.groupingStyle != DayViewGroupingStyle.NoGrouping )
			{
				// if we are grouping and we aren't allowing columns to scroll
				// across groups then the max we can show is the columns per group
				// times the max groups in view
				//
				int logicalGroupCount = this.LogicalGroupCount;

				// Despite its name, this holds the number of columns in each group. For example,
				// 12 logical columns over 3 groups gives 4.
				int groups = logicalColumnCount / logicalGroupCount;

				int maxGroupsInView;

				if ( this.preferredInViewGroupCount > 0 )
					maxGroupsInView = Math.Min( this.preferredInViewGroupCount, logicalGroupCount );
				else if (preferredColWidth == 0 || dayAreaWidth == 0)
				{
					if ( this.preferredInViewColumnCount > 0 )
					{
						// return a column-based count instead
						maxGroupsInView = 1 + (inViewColumnCount - 1) / groups;
						maxGroupsInView = Math.Min(maxGroupsInView, logicalGroupCount);
					}
					else
						maxGroupsInView = Math.Max( 1, inViewColumnCount / groups );
				}
                else
					maxGroupsInView = Math.Max(1, inViewColumnCount / groups);

				maxGroupsInView = Math.Min( maxGroupsInView, inViewColumnCount );

				// This check keeps the division below from dividing by zero.
				if ( maxGroupsInView > 0 )
				{
					// The count is limited to whole groups and then truncated to a multiple of the
					// group count. Example: 7 columns, 3 per group, 2 groups gives min(7, 6) = 6,
					// and 6 / 2 * 2 = 6.
					inViewColumnCount = Math.Min( inViewColumnCount, groups * maxGroupsInView );

					// adjust the column count to a multiple of groups
					//
					inViewColumnCount /= maxGroupsInView;

					inViewColumnCount *= maxGroupsInView;
				}

			}

			return inViewColumnCount;

		}

		#endregion // InViewColumnCount
		
		#region InViewGroupCount

		/// <summary>
		/// Returns the number of groups that are currently in view.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int InViewGroupCount
		{
			// Counts the groups at least partly in view. It is always 1 when not grouping or when
			// there are fewer than two groups.
			get
			{
				if ( this.groupingStyle == DayViewGroupingStyle.NoGrouping )
					return 1;

				int logicalGroupCount = this.LogicalGroupCount;

				// This also covers a group count of 0, which would otherwise be a divisor on the
				// next lines.
				if ( logicalGroupCount < 2 )
					return 1;

				int columnsPerGroup = this.LogicalColumnCount / logicalGroupCount;
				int inViewColumns = this.InViewColumnCount;

				if ( this.ColumnScrollingResolved == DayViewColumnScrolling.ColumnsAcrossGroups )
				{
					// When columns scroll across groups, every partly shown group is counted.
					// Example: 5 columns in view at 2 per group gives (5 + 1) / 2 = 3.
					return (inViewColumns + columnsPerGroup - 1) / columnsPerGroup;
				}

				int inViewGroups;

				if ( this.preferredInViewGroupCount > 0 )
					inViewGroups = Math.Min( this.preferredInViewGroupCount, logicalGroupCount );
				else
					inViewGroups = logicalGroupCount;

				// With fewer than two columns per group, each column in view is its own group.
				if ( columnsPerGroup < 2 )
					return inViewColumns;
				
				// The preferred group count is still capped by the columns in view, since each
				// shown group needs at least one column.
				if ( this.preferredInViewGroupCount > 0 )
					return Math.Min( inViewGroups, inViewColumns );
				// calculate how many in view groups we have
				return 1 + (inViewColumns - 1) / columnsPerGroup;
			}
		}

		#endregion // InViewGroupCount
		
		#region KeyActionMappings
		/// <summary>
		/// Provides access to the key to action mappings used by the control.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public UltraDayViewKeyActionMappings KeyActionMappings
		{
			get
			{
				// The mappings are created on first access and reused after that.
				if ( this.keyActionMappings == null )
					this.keyActionMappings = new UltraDayViewKeyActionMappings();

				return this.keyActionMappings;
			}
		}
		#endregion KeyActionMappings

		#region LogicalColumnCount

		/// <summary>
		/// Returns the number of logical columns needed to display the visible days for the collective owners.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int LogicalColumnCount
		{
			get
			{
				// There is one column for each visible day of each owner. For example, 3 days and
				// 2 owners give 6 columns.
				return this.VisibleDays.Count * this.LogicalOwnerCount;
			}
		}
		#endregion // LogicalColumnCount

		#region MaximumVisibleDays

		/// <summary>
		/// Gets/Sets the maximum number of visible days. This value will effect the range of visible dates by limiting how many days are visible.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_MaximumVisibleDays")]
		[LocalizedCategory("LC_Appearance")]
		public int MaximumVisibleDays
		{
			get 
			{
				return this.maximumVisibleDays; 
			}
				
			set 
			{
				if ( value != this.maximumVisibleDays )
				{
					// Zero is allowed and means no explicit limit. See MaximumVisibleDaysResolved.
					if (value < 0)
					{
						throw new ArgumentOutOfRangeException();
					}

					this.maximumVisibleDays = value;

					// The visible days are reloaded before the scrollbar is dirtied. The column
					// count depends on the number of visible days.
					this.ReloadVisibleDays(true, true);

					this.DirtyColumnGroupScrollbar();

					this.NotifyPropChange( PropertyIds.MaximumVisibleDays );
				}
			}
		}
		
		/// <summary>
		/// Returns whether the MaximumVisibleDays property should be serialized. (For Infragistics internal use)
		/// </summary>
		protected bool ShouldSerializeMaximumVisibleDays()
		{
			return this.maximumVisibleDays > 0;
		}
	
		/// <summary>
		/// Resets the MaximumVisibleDays property to its default value.
		/// </summary>
		/// <remarks>
		/// This method allows the MaximumVisibleDays to be reset by code or in the property grid.
		/// The resulting value will be dependent upon the MaximumVisibleDays.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMaximumVisibleDays()
		{
			this.MaximumVisibleDays = 0;
		}

		#endregion // MaximumVisibleDays
		
		#region MaximumVisibleDaysResolved

		/// <summary>
		/// Returns the resolved value of MaximumVisibleDays.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int MaximumVisibleDaysResolved
		{
			// An explicit positive value is used as it is. Otherwise there is no limit (0) while
			// grouping, and 14 days without grouping.
			get
			{
				if ( this.maximumVisibleDays > 0 )
					return this.maximumVisibleDays;

				// if we are grouping then default to no limit
				// (i.e. 0, which means as many days as will fit)
				//
				if ( this.groupingStyle != DayViewGroupingStyle.NoGrouping )
					return 0;

				// default to 2 weeks worth of days
				//
				return 14;
			}
		}
		#endregion // MaximumVisibleDaysResolved

		#region MinimumColumnWidth
		/// <summary>
		/// Gets/Sets the minimum width in pixels of a column.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_MinimumColumnWidth")]
		[LocalizedCategory("LC_Appearance")]
        public int MinimumColumnWidth
		{
			get
			{ 
                // The width returned is never less than the color bar width plus 2, even when a
                // smaller value was stored. The setter and ShouldSerializeMinimumColumnWidth still
                // compare against the stored value.
                return Math.Max(this.minimumColumnWidth, Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement.COLOR_BAR_WIDTH + 2);
            }

			set
			{
				if ( value != this.minimumColumnWidth )
				{
					// Zero and negative widths are rejected. The value is also used as a divisor
					// when counting columns in view.
					if ( value < 1 )
					{
						throw new ArgumentOutOfRangeException();
					}

					this.minimumColumnWidth = value;

					this.DirtyColumnGroupScrollbar();

					this.NotifyPropChange( PropertyIds.MinimumColumnWidth );
				}
			}
		}

		/// <summary>
		/// Returns whether the MinimumColumnWidth property should be serialized. (For Infragistics internal use)
		/// </summary>
		protected bool ShouldSerializeMinimumColumnWidth()
		{
			return this.minimumColumnWidth != DefaultMinimumColumnWidth;
		}
	
		/// <summary>
		/// Resets the MinimumColumnWidth property to its default value.
		/// </summary>
		/// <remarks>
		/// This method allows the MinimumColumnWidth to be reset by code or in the property grid.
		/// The resulting value will be dependent upon the MinimumColumnWidth.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMinimumColumnWidth()
		{
			this.MinimumColumnWidth = DefaultMinimumColumnWidth;
		}
		#endregion MinimumColumnWidth

		#region MinimumVisibleTimeSlots
		/// <summary>
		/// Gets/Sets the number of time slots between the first and last timeslot for which the timeslot height will always be shown.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_MinimumVisibleTimeSlots")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValueAttribute( 0 )]
		public int MinimumVisibleTimeSlots
		{
			get
			{ 
				return this.minimumVisibleTimeSlots; 
			}

			set
			{
                // Setting the current value returns before the range check, so it never throws.
                if ( this.minimumVisibleTimeSlots == value )
                    return;

				if ( value < 0 )
				{
					throw new System.ArgumentOutOfRangeException( "value", value, "Value must be at least '0'" );
				}

				// While the component is initializing, layout is not dirtied here. Only the value
				// is stored.
				if ( this.isInitializingComponent == false )
				{
					// This test uses the old value, which is assigned a few lines below. Moving
					// the assignment above the test would break the comparison for shrinking.
					// Layout is redone only when the new value is more than the visible slots, or
					// when it shrinks while the all-day area is taller than the day area.
					if ( value > this.TotalVisibleTimeSlots ||
						( value < this.minimumVisibleTimeSlots && this.AllDayEventManager.AllDayEventAreaHeight > this.DayAreaHeight ) )
					{
						this.ResetTimeSlotScrollbarMetrics();

						this.TimeSlotDescriptorAreaMetrics.HeightDirty = true;

						this.dayHeaderHeightDirty = true;
						this.timeSlotHeightDirty = true;

						this.ControlUIElement.DirtyChildElements();
					}
				}

				this.minimumVisibleTimeSlots = value;

				this.NotifyPropChange( PropertyIds.MinimumVisibleTimeSlots );
			}
		}

		/// <summary>
		/// Clamps the setting to the total number of time slots. For example, 50 requested with 48
		/// slots gives 48.
		/// </summary>
		private int MinimumVisibleTimeSlotsResolved
		{
			get
			{
				if ( this.MinimumVisibleTimeSlots > this.TotalTimeSlots )
					return this.TotalTimeSlots;

				return this.MinimumVisibleTimeSlots;
			}
		}


		#endregion MinimumVisibleTimeSlots

		#region NonWorkingHourTimeSlotAppearance
		/// <summary>
		/// Provides access to the appearance used to draw timeslots that are outside of working hours.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_NonWorkingHourTimeSlotAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase NonWorkingHourTimeSlotAppearance
		{
			// Lazy creation and the handler attachment work the same way as for EditAppearance.
			get
			{
				if ( this.nonWorkingHourTimeSlotAppearanceHolder == null )
				{
					this.nonWorkingHourTimeSlotAppearanceHolder = new AppearanceHolder();

					this.nonWorkingHourTimeSlotAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				this.nonWorkingHourTimeSlotAppearanceHolder.Collection = this.Appearances;

				return this.nonWorkingHourTimeSlotAppearanceHolder.Appearance;
			}

			set
			{
				// The same assignment rules apply as for EditAppearance.
				if ( this.nonWorkingHourTimeSlotAppearanceHolder == null ||
					 ! this.nonWorkingHourTimeSlotAppearanceHolder.HasAppearance ||
					 value != this.nonWorkingHourTimeSlotAppearanceHolder.Appearance )
				{
					if ( this.nonWorkingHourTimeSlotAppearanceHolder == null )
					{
						this.nonWorkingHourTimeSlotAppearanceHolder = new AppearanceHolder();

						this.nonWorkingHourTimeSlotAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					this.nonWorkingHourTimeSlotAppearanceHolder.Collection = this.Appearances;
					this.nonWorkingHourTimeSlotAppearanceHolder.Appearance = value;

					this.Invalidate();

					this.NotifyPropChange( PropertyIds.NonWorkingHourTimeSlotAppearance );
				}
			}
		}

		/// <summary>
		/// Indicates whether the control has an appearance object
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HasNonWorkingHourTimeSlotAppearance
		{
			get{ return this.nonWorkingHourTimeSlotAppearanceHolder != null &&
					this.nonWorkingHourTimeSlotAppearanceHolder.HasAppearance; }
		}

		/// <summary>
		/// Returns whether the NonWorkingHourTimeSlotAppearance property should be serialized. (For Infragistics internal use)
		/// </summary>
		protected bool ShouldSerializeNonWorkingHourTimeSlotAppearance()
		{
			return this.HasNonWorkingHourTimeSlotAppearance &&
				this.nonWorkingHourTimeSlotAppearanceHolder.ShouldSerialize();
		}
	
		/// <summary>
		/// Resets the NonWorkingHourTimeSlotAppearance property to its default value.
		/// </summary>
		/// <remarks>
		/// This method allows the NonWorkingHourTimeSlotAppearance to be reset by code or in the property grid.
		/// The resulting value will be dependent upon the NonWorkingHourTimeSlotAppearance.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetNonWorkingHourTimeSlotAppearance() 
		{
			if ( this.HasNonWorkingHourTimeSlotAppearance )
				this.nonWorkingHourTimeSlotAppearanceHolder.Reset();
		}

		#endregion NonWorkingHourTimeSlotAppearance

		#region PreferredColumnWidth
		/// <summary>
		/// Gets/Sets the width in pixels used as the target when setting the number of columns in view. 
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property is not dependent upon the size of the control and its client area and will provide the most predictable sizing behavior.
		/// NOTE: This setting will override the <b>InViewColumnCount</b> setting, however, it will not be dependent upon it.
		/// </p>
		/// </remarks> 
		[LocalizedDescription("LD_UltraDayView_P_PreferredColumnWidth")]
		[LocalizedCategory("LC_Behavior")]
		public int PreferredColumnWidth
		{
			get
			{ 
				return this.preferredColumnWidth; 
			}

			set
			{
				if ( value != this.preferredColumnWidth )
				{
					// Zero is allowed and means no preferred width. The column count then comes
					// from PreferredInViewColumnCount.
					if ( value < 0 )
					{
						throw new ArgumentOutOfRangeException();
					}

					this.preferredColumnWidth = value;

					this.DirtyColumnGroupScrollbar();

					this.NotifyPropChange( PropertyIds.PreferredColumnWidth );
				}
			}
		}

		/// <summary>
		/// Returns whether the PreferredColumnWidth property should be serialized. (For Infragistics internal use)
		/// </summary>
		protected bool ShouldSerializePreferredColumnWidth()
		{
			return this.preferredColumnWidth != 0;
		}

		/// <summary>
		/// Resets the PreferredColumnWidth property to its default value.
		/// </summary>
		/// <remarks>
		/// This method allows the PreferredColumnWidth to be reset by code or in the property grid.
		/// The resulting value will be dependent upon the PreferredColumnWidth.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetPreferredColumnWidth()
		{
			this.PreferredColumnWidth = 0;
		}
		#endregion PreferredColumnWidth

		#region PreferredInViewColumnCount
		/// <summary>
		/// Gets/Sets the preferred number of columns to show in view. NOTE: If <b>PreferredColumnWidth</b> is set to a non-zero value this value will have no effect.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_PreferredInViewColumnCount")]
		[LocalizedCategory("LC_Behavior")]
		public int PreferredInViewColumnCount
		{
			get
			{ 
				return this.preferredInViewColumnCount; 
			}

			set
			{
				if ( value != this.preferredInViewColumnCount )
				{
					// Zero is allowed and means all logical columns, limited only by the minimum
					// column width.
					if ( value < 0 )
					{
						throw new ArgumentOutOfRangeException();
					}

					this.preferredInViewColumnCount = value;

					this.DirtyColumnGroupScrollbar();

					this.NotifyPropChange( PropertyIds.PreferredInViewColumnCount );
				}
			}
		}

		/// <summary>
		/// Returns whether the PreferredInViewColumnCount property should be serialized. (For Infragistics internal use)
		/// </summary>
		protected bool ShouldSerializePreferredInViewColumnCount()
		{
			return this.preferredInViewColumnCount != 0;
		}

		/// <summary>
		/// Resets the PreferredInViewColumnCount property to its default value.
		/// </summary>
		/// <remarks>
		/// This method allows the PreferredInViewColumnCount to be reset by code or in the property grid.
		/// The resulting value will be dependent upon the PreferredInViewColumnCount.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetPreferredInViewColumnCount()
		{
			this.PreferredInViewColumnCount = 0;
		}
		#endregion PreferredInViewColumnCount

		#region PreferredInViewGroupCount
		/// <summary>
		/// Gets/Sets the preferred number of groups to show in view. NOTE: This setting will be used to calculate the number of in view columns rather than using the PreferredInViewColumnCount.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_PreferredInViewGroupCount")]
		[LocalizedCategory("LC_Behavior")]
		public int PreferredInViewGroupCount
		{
			get
			{ 
				return this.preferredInViewGroupCount; 
			}

			set
			{
				if ( value != this.preferredInViewGroupCount )
				{
					// Zero is allowed and means the group count is derived from the columns in
					// view.
					if ( value < 0 )
					{
						throw new ArgumentOutOfRangeException();
					}

					this.preferredInViewGroupCount = value;

					this.DirtyColumnGroupScrollbar();

					this.NotifyPropChange( PropertyIds.PreferredInViewGroupCount );
				}
			}
		}

		/// <summary>
		/// Returns whether the PreferredInViewGroupCount property should be serialized. (For Infragistics internal use)
		/// </summary>
		protected bool ShouldSerializePreferredInViewGroupCount()
		{
			return this.preferredInViewGroupCount != 0;
		}

		/// <summary>
		/// Resets the PreferredInViewGroupCount property to its default value.
		/// </summary>
		/// <remarks>
		/// This method allows the PreferredInViewGroupCount to be reset by code or in the property grid.
		/// The resulting value will be dependent upon the PreferredInViewGroupCount.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetPreferredInViewGroupCount()
		{
			this.PreferredInViewGroupCount = 0;
		}
		#endregion PreferredInViewGroupCount

		#region SelectedVisibleDayAppearance
		/// <summary>
		/// Provides access to the appearance used to draw selected visible days.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_SelectedVisibleDayAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase SelectedVisibleDayAppearance
		{
			// The holder is created lazily, with its handler attached only once.
			get
			{
				if ( this.selectedVisibleDayAppearanceHolder == null )
				{
					this.selectedVisibleDayAppearanceHolder = new AppearanceHolder();

					this.selectedVisibleDayAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				this.selectedVisibleDayAppearanceHolder.Collection = this.Appearances;

				return this.selectedVisibleDayAppearanceHolder.Appearance;
			}

			set
			{
				// Assigning to a missing or empty holder always goes through.
				if ( this.selectedVisibleDayAppearanceHolder == null ||
					 ! this.selectedVisibleDayAppearanceHolder.HasAppearance ||
					 value != this.selectedVisibleDayAppearanceHolder.Appearance )
				{
					if ( this.selectedVisibleDayAppearanceHolder == null )
					{
						this.selectedVisibleDayAppearanceHolder = new AppearanceHolder();

						this.selectedVisibleDayAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					this.selectedVisibleDayAppearanceHolder.Collection = this.Appearances;
					this.selectedVisibleDayAppearanceHolder.Appearance = value;

					this.Invalidate();

					this.NotifyPropChange( PropertyIds.SelectedVisibleDayAppearance );
				}
			}
		}

		/// <summary>
		/// Indicates whether the control has an appearance object
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HasSelectedVisibleDayAppearance
		{
			get{ return this.selectedVisibleDayAppearanceHolder != null &&
					this.selectedVisibleDayAppearanceHolder.HasAppearance; }
		}

		/// <summary>
		/// Returns whether the SelectedVisibleDayAppearance property should be serialized. (For Infragistics internal use)
		/// </summary>
		protected bool ShouldSerializeSelectedVisibleDayAppearance()
		{
			return this.HasSelectedVisibleDayAppearance &&
				this.selectedVisibleDayAppearanceHolder.ShouldSerialize();
		}
	
		/// <summary>
		/// Resets the SelectedVisibleDayAppearance property to its default value.
		/// </summary>
		/// <remarks>
		/// This method allows the SelectedVisibleDayAppearance to be reset by code or in the property grid.
		/// The resulting value will be dependent upon the SelectedVisibleDayAppearance.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSelectedVisibleDayAppearance() 
		{
			if ( this.HasSelectedVisibleDayAppearance )
				this.selectedVisibleDayAppearanceHolder.Reset();
		}

		#endregion SelectedVisibleDayAppearance
	
		#region SelectedTimeSlotAppearance
		/// <summary>
		/// Provides access to the appearance used to draw selected time slots.
		/// </summary>
		[LocalizedDescription("LD_UltraDayView_P_SelectedTimeSlotAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase SelectedTimeSlotAppearance
		{
			// The holder is created lazily, with its handler attached only once.
			get
			{
				if ( this.selectedTimeSlotAppearanceHolder == null )
				{
					this.selectedTimeSlotAppearanceHolder = new AppearanceHolder();

					this.selectedTimeSlotAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				this.selectedTimeSlotAppearanceHolder.Collection = this.Appearances;

				return this.selectedTimeSlotAppearanceHolder.Appearance;
			}

			set
			{
				// Assigning to a missing or empty holder always goes through.
				if ( this.selectedTimeSlotAppearanceHolder == null ||
					 ! this.selectedTimeSlotAppearanceHolder.HasAppearance ||
					 value != this.selectedTimeSlotAppearanceHolder.Appearance )
				{
					if ( this.selectedTimeSlotAppearanceHolder == null )
					{
						this.selectedTimeSlotAppearanceHolder = new AppearanceHolder();

						this.selectedTimeSlotAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					this.selectedTimeSlotAppearanceHolder.Collection = this.Appearances;
					this.selectedTimeSlotAppearanceHolder.Appearance = value;

					this.Invalidate();

					this.NotifyPropChange( PropertyIds.SelectedTimeSlotAppearance );
				}
			}
		}

		/// <summary>
		/// Indicates whether the control has an appearance object
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HasSelectedTimeSlotAppearance
		{
			get{ return this.selectedTimeSlotAppearanceHolder != null &&
					this.selectedTimeSlotAppearanceHolder.HasAppearance; }
		}

		/// <summary>
		/// Returns whether the SelectedTimeSlotAppearance property should be serialized. (For Infragistics internal use)
		/// </summary>
		protected bool ShouldSerializeSelectedTimeSlotAppearance()
		{
			return this.HasSelectedTimeSlotAppearance &&
				this.selectedTimeSlotAppearanceHolder.ShouldSerialize();
		}
	
		/// <summary>
		/// Resets the SelectedTimeSlotAppearance property to its default value.
		/// </summary>
		/// <remarks>
		/// This method allows the SelectedTimeSlotAppearance to be reset by code or in the property grid.
		/// The resulting value will be dependent upon the SelectedTimeSlotAppearance.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSelectedTimeSlotAppearance() 
		{
			if ( this.HasSelectedTimeSlotAppearance )
				this.selectedTimeSlotAppearanceHolder.Reset();
		}
		#endregion SelectedTimeSlotAppearance

		#region SelectedTimeSlotRange
		/// <summary>
		/// Returns the current selected time slot range, i.e. a range of dates and times.
		/// </summary>
		/// <remarks>
		/// <P>The value returned will range from one of the following: 
		/// <ol>
		/// <li>An empty editable instance of SelectedTimeSlotRange to allow for programmatic selection purposes.</li>
		/// <ul>
		/// <li>Edit the value of <b>StartDateTime</b> and <b>EndDateTime</b> accordingly to have the new time slot range displayed.</li>
		/// </ul>
		/// <li>The current range of selected time slots.</li>
		/// </ol>
		/// </P>
		/// </remarks>
		[Browsable( false )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SelectedTimeSlotRange SelectedTimeSlotRange
		{
			// Reading this property puts a default range in place when there is none. CurrentState
			// reads the field directly to avoid doing this.
			get
			{
				// if we don't have a selected time slot range set a 
				// default selected timeslot
				//
				if (null == this.selectedTimeSlotRange )					
				{
					this.SetDefaultSelectedTimeSlotRange();
				}

				return this.selectedTimeSlotRange;
			}
		}
		#endregion SelectedTimeSlotRange

	}
}
