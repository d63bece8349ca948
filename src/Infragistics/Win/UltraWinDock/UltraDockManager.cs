using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Reflection;
using Infragistics.Win;
using System.Runtime.Serialization;
using System.ComponentModel.Design;
using Infragistics.Win.UltraWinDock;
using System.Security.Permissions;
using Infragistics.Shared;
using System.Configuration;


namespace Infragistics.Win.UltraWinDock
{
	#region UltraDockManager  Class

    /// <summary>
	/// Component that supports IDE-based creation of pane and grouped control layouts. 
	/// </summary>
	/// <remarks>
	/// <p>The UltraDockManager allows the end-user to determine at run-time the layout of the controls on a form.</p>
	/// <p><see cref="Infragistics.Win.UltraWinDock.DockableControlPanesCollection"/> represent each of the controls available to be displayed within the container of the host control and each can optionally contain a control. This control is then displayed within the corresponding ControlContainerPane.</p>
	/// <p><see cref="Infragistics.Win.UltraWinDock.DockAreaPane"/> represent areas within Container Control that can have groups or panes docked to them.</p>
	/// </remarks>
	public partial class UltraDockManager : UltraComponentControlManagerBase, ISupportInitialize, IUltraLicensedComponent, IImageListProvider, ISerializable, IDeserializationCallback, IPersistComponentSettings
	{
		#region ToggleMdiChildState

		internal bool ToggleMdiChildState(DockableControlPane pane, bool newState)
		{
			// The prior value is kept because this method can be entered again while a toggle is
			// already in progress.
			bool wasTogglingMdiChildState = this.isTogglingMdiChildState;
			this.isTogglingMdiChildState = true;

			bool result;
			try
			{
				// Suspend all of the dependant property changed notifications until after we clear
				// the mdi child state - as they may try and check the mdi child state
				this.SuspendIsInViewEvents();

				if (newState)
				{
					// Only the outermost caller begins and ends the update, so a toggle made
					// inside an existing update does not end it early.
					bool isUpdating = this.IsUpdating;

					if (!isUpdating)
						this.BeginUpdate();

					// An undocked pane is docked first so it belongs to a dock area before it is
					// turned into an mdi child.
					if (pane.DockedState == DockedState.Undocked)
						pane.Dock(true);

					this.SetupMdiChildPane(pane);

					if (!isUpdating)
						this.EndUpdate();

					result = true;
				}
				else
				{
					// Use Utilities.GetParent so it takes the peer control into account, which in 
					// this case will be the MdiChildForm.
					// 
					MdiChildFormBase peerForm = pane.Container != null ? Utilities.GetParent(pane.Container) as MdiChildFormBase : null;

					// Clear the mdi child state by re-setting up the pane.
					this.ReparentControl(pane.Container, pane.Parent.ContainingControl);

					// The container may be null, so the dock and visibility are only reset when
					// one exists.
					if (pane.Container != null)
					{
						// Dock is reset to None because the mdi child setup forced it to Fill.
						pane.Container.Dock = DockStyle.None;
						pane.Container.Visible = pane.IsVisible;
					}

					// The peer form is found before the container is reparented; after reparenting
					// it could no longer be reached through the container.
					if (peerForm != null)
					{
						// Removed from the collection before disposal so the collection never
						// holds a disposed form.
						this.MdiChildForms.Remove(peerForm);
						peerForm.Dispose();
					}
					result = false;
				}
			}
			finally
			{
				// Restore the previous flag rather than clearing it, so a nested toggle does not
				// end the outer one's toggling state early.
				this.isTogglingMdiChildState = wasTogglingMdiChildState;
				// Runs before the is-in-view events resume, so the resumed events see the final
				// mdi child state of the pane.
				pane.VerifyIsInViewState();

				// Now that we've modified the state, un-suspend the property change events
				// which will validate all of the dependant properties.
				//
				this.ResumeIsInViewEvents(false);
			}

			return result;
		}

		#endregion //ToggleMdiChildState	

		#region UpdateControlPaneVisibility
		internal void UpdateControlPaneVisibility(DockablePaneBase pane)
		{
			// Control panes are updated directly; group panes recurse into their children, and any
			// other pane type is ignored.
			if (pane is DockableControlPane)
			{
				DockableControlPane controlPane = pane as DockableControlPane;

				// MDI child panes are displayed through their MDI child form.
				// 
				if (controlPane.IsMdiChild)
				{
					this.SetupMdiChildPane(controlPane);
					return;
				}

				controlPane.DirtyUIElement();
				return;
			}
			
			if (pane is DockableGroupPane)
			{
				foreach (DockablePaneBase childPane in ((DockableGroupPane)pane).Panes)
					this.UpdateControlPaneVisibility(childPane);
			}
		}
		#endregion //UpdateControlPaneVisibility	
    
		#region IsSplitterBarRequired
		internal bool IsSplitterBarRequired(DockAreaPane dockArea)
		{
			// if this is the fill pane then we don't need a splitter bar at all
			if (this.IsFillPane(dockArea))
				return false;

			// otherwise, a splitter bar is needed unless the dock area is floating.
			return dockArea.DockedLocation != DockedLocation.Floating;
		}
		#endregion // IsSplitterBarRequired

        #region IsFillPane
        internal bool IsFillPane(DockAreaPane dockArea)
		{
			return this.FillPane == dockArea;
		}
		#endregion // IsFillPane

		#region FillPane
		internal DockAreaPane FillPane
		{
			get
			{
				// Banded layout never has a fill pane.
				if ( this.LayoutStyle == DockAreaLayoutStyle.BandedLayout )
					return null;

				// If the host already has its own filled control, or is an mdi container, no dock
				// area may fill, or the two would compete for the client area.
				if ( this.DoesHostControlHaveFilledControl )
					return null;

				// Walk from the last dock area back, so the most recently added visible docked
				// area becomes the fill pane; null when none qualifies.
				for ( int i = this.DockAreas.Count - 1; i >= 0; i-- )
				{
					DockAreaPane dockArea = this.DockAreas[i] as DockAreaPane;
					if ( dockArea.DockedState != DockedState.Undocked && dockArea.IsVisible )
						return dockArea;
				}

				return null;
			}
		}
		#endregion // FillPane

        #region DoesHostControlHaveFilledControl
        private bool DoesHostControlHaveFilledControl
        {
            get
            {
                if ( null == this.HostControl )
                	return false;

                // An mdi container counts as filled because its mdi client takes the remaining
                // space.
                if ( this.HostControl is Form && ((Form)HostControl).IsMdiContainer )
                	return true;

                foreach ( Control tempControl in this.HostControl.Controls )
                {
	                // The manager's own dock controls are skipped; only a user control docked Fill
	                // counts.
	                if ( ! ( tempControl is DockControlBase ) )
	                {
                        if ( tempControl.Dock == DockStyle.Fill )
                            return true;
	                }
                }

				return false;
            }
        }
		#endregion // DoesHostControlHaveFilledControl

        #region VerifyFillPane

        internal void VerifyFillPane( bool reset )
        {
            // Nothing is laid out while the manager is disposing.
            if ( this.IsDisposing )
                return;

            // With reset true the loop still runs under banded layout, where FillPane is null, so
            // every area goes back to its located dock style.
            if ( !reset && this.LayoutStyle == DockAreaLayoutStyle.BandedLayout )
                return;

            // Read once up front so every area in the loop is compared with the same fill pane.
            DockAreaPane fillDockArea = this.FillPane;
            
            bool changed = false;

            // Need to loop backwards as in DockPane (when the DockableControlPane is docked into empty area)
			// we don't remove the PaneContainer from the dock area it was in so layout gets determined 
			// by the old dock area.
			// 
            for (int i = this.DockAreas.Count - 1; i >= 0; i--)
            {
                System.Windows.Forms.DockStyle fillPaneDockStyle = System.Windows.Forms.DockStyle.Fill;

                DockAreaPane dockAreaPane = this.DockAreas[i];

                if (dockAreaPane.DockedState == DockedState.Undocked)
                    continue;

                if (dockAreaPane == fillDockArea)
                    fillPaneDockStyle = DockStyle.Fill;
                else
                    fillPaneDockStyle = DockAreaPane.DockedLocationToDockStyle(dockAreaPane.DockedLocation);

                // Only a live container whose dock style differs is touched, so an unchanged
                // layout causes no invalidation.
                if (null != dockAreaPane.Container && !dockAreaPane.Container.IsDisposed && !dockAreaPane.Container.Disposing &&
                    dockAreaPane.Container.Dock != fillPaneDockStyle)
                {
                    changed = true;

                    if (fillPaneDockStyle == DockStyle.Fill)
                    {
                        // Cache the size of the pane container so we can apply that back when we switch
                        // to a non-fill layout style.
                        // 
                        if ( ! this.InitializingComponent )
                            dockAreaPane.UnfilledSize = dockAreaPane.Container.Size;

                        dockAreaPane.Container.Dock = fillPaneDockStyle;
                    }
                    else
                    {
                        // Dock is set before the size, so the restored unfilled size applies to
                        // the non-fill style and is not overwritten by fill sizing.
                        dockAreaPane.Container.Dock = fillPaneDockStyle;
                        dockAreaPane.Container.Size = dockAreaPane.UnfilledSize;
                        // The cached size is consumed once; the next switch to fill caches a new
                        // one.
                        dockAreaPane.ResetUnfilledSize();
                    }
                }
            }

            // Pane controls are invalidated only when at least one dock style actually changed.
            if (changed)
                this.InvalidatePaneControls(true, false, false);
        }
        #endregion // VerifyFillPane

        #region VerifyPaneControlElements
        /// <summary>
        /// Element creation is not forced; only controls that already have a UI element are
        /// verified.
        /// </summary>
        internal void VerifyPaneControlElements(Control control)
        {
            this.VerifyPaneControlElements(control, false);
        }

		/// <summary>
		/// Used internally to initialize the UI elements for a pane container.
		/// </summary>
		/// <param name="control">Where our recursive call passes in each child Control.</param>
        /// <param name="forceControlElementCreation">Allows element generation regardless of whether it was created yet - should be used very sparingly</param>
        internal void VerifyPaneControlElements(Control control, bool forceControlElementCreation)
		{
            if (control is DockControlBase)
            {
                DockControlBase dockControl = control as DockControlBase;

                // The control may have been disposed by the time an asynchronous
                // notification is handled.
                // 
                if ( control.IsDisposed )
                    return;

                // Only create the element when it is needed.
                //
                if (!forceControlElementCreation && !dockControl.HasControlUIElement)
                    return;

                // Hidden controls are skipped along with their children; they are verified once
                // they become visible.
                if (!control.Visible)
                    return;

                ((UIElement)((IUltraControlElement)control).MainUIElement).Rect = control.ClientRectangle;
                ((UIElement)((IUltraControlElement)control).MainUIElement).VerifyChildElements( true );

                // Children are verified without forcing, whatever value this call was given.
                foreach (Control childControl in control.Controls)
                    this.VerifyPaneControlElements(childControl);
            }
        }
        #endregion // VerifyPaneControlElements

        #region OnFlyoutSizeChanged
        internal void OnFlyoutSizeChanged( DockableControlPane pane )
        {
            // Only the pane currently shown in the flyout affects the flyout size.
            if ( null == pane || pane != this.FlyoutPane )
				return;

            // Size changes during initialization or loading are ignored; the flyout is sized once
            // the layout is complete.
            if ( this.IsInitializing || this.IsLoadingFromStream )
				return;
            
            // If layout is suspended we don't need to do any of this stuff
            if ( this.IsLayoutSuspended || this.IsDisposing )
                return;

            // No auto hide control means there is no flyout to resize.
            if ( null == this.autoHideControl )
                return;

			this.autoHideControl.ResynchronizeFlyoutSize();
		}
        #endregion // OnFlyoutSizeChanged

        #region SuspendHostControlLayout, ResumHostControlLayout, IsHostLayoutSuspended
        internal void SuspendHostControlLayout()
        {
            Control hostControl = this.HostControl;
            if (null != hostControl)
            {
                // The count only changes when a host exists, so suspend and resume stay balanced
                // as long as the host is the same on both calls.
                this.hostControlLayoutCount++;
                hostControl.SuspendLayout();
            }
        }

        internal void ResumeHostControlLayout()
        {
            this.ResumeHostControlLayout(DefaultableBoolean.Default);
        }

        internal void ResumeHostControlLayout(bool performLayout)
        {
            this.ResumeHostControlLayout(performLayout ? DefaultableBoolean.True : DefaultableBoolean.False);
        }
        private void ResumeHostControlLayout(DefaultableBoolean performLayout)
        {
            Control hostControl = this.HostControl;
            if (null != hostControl)
            {
                this.hostControlLayoutCount--;

                // Default calls the parameterless ResumeLayout, keeping its standard behaviour
                // rather than forcing true or false.
                if (DefaultableBoolean.Default == performLayout)
                {
                    hostControl.ResumeLayout();
                    return;
                }
                
                hostControl.ResumeLayout(DefaultableBoolean.True == performLayout);
            }
        }

        internal bool IsHostLayoutSuspended
        {
            // Above zero while at least one suspend has not yet been matched by a resume.
            get { return this.hostControlLayoutCount > 0; }
        }
        #endregion // SuspendHostControlLayout, ResumHostControlLayout, IsHostLayoutSuspended

        #region InvalidateOverlayControl
        internal void InvalidateOverlayControl()
        {
            if (!this.IsDesignMode)
                return;

            // The type is looked up by name at run time, so a missing System.Design assembly
            // simply means nothing is done.
            Type selectionUIType = Type.GetType("System.Windows.Forms.Design.ISelectionUIService, System.Design");

            if (null == selectionUIType)
                return;

            object selectionUISrv = this.GetService(selectionUIType);

            if (null == selectionUISrv)
                return;

            // Ignore any failure to find or invoke the method.
            //
            try
            {
                // Invoke the SyncSelection method on the selection UI service to
                // raise the Paint.
                MethodInfo syncSelectionMethodInfo = selectionUIType.GetMethod("SyncSelection");
                // SyncSelection is called through reflection with no arguments; any exception it
                // throws is swallowed below.
                if (null != syncSelectionMethodInfo) syncSelectionMethodInfo.Invoke(selectionUISrv, new object[0]);
            }
            catch { }
        }
        #endregion // InvalidateOverlayControl

        #region DelayInvalidateOverlayControl
        internal void DelayInvalidateOverlayControl()
        {
            // An invocation that is still pending covers this request, so no second one is queued.
            if (null != this.delayedOverlayInvalidation && !this.delayedOverlayInvalidation.IsCompleted)
                return;

            // BeginInvoke needs a live handle, so the call is only queued in design mode on a host
            // that is neither disposing nor disposed.
            if (null != this.HostControl && this.HostControl.IsHandleCreated && this.IsDesignMode &&
                !this.HostControl.Disposing && !this.HostControl.IsDisposed && !IsDisposing )
            {
                // Invoke 'InvalidateOverlayControl' from the main thread to 
                // get around the multithreaded access issues of the Paint event.
                // 
                this.HostControl.BeginInvoke(new MethodInvoker(this.InvalidateOverlayControl));
            }
        }
        #endregion // DelayInvalidateOverlayControl

        #region RefreshHostAndOwnedForms
        internal void RefreshHostAndOwnedForms()
        {
            if (null != this.HostControl && this.HostControl.IsHandleCreated && !this.HostControl.IsDisposed)
                this.HostControl.Refresh();

            // Owned forms are reached through the hooked form, which can be set even when the host
            // is not a form itself.
            if (null != this.hookedHostControlForm && this.hookedHostControlForm.IsHandleCreated && !this.hookedHostControlForm.IsDisposed)
            {
                foreach (Form ownedForm in this.hookedHostControlForm.OwnedForms)
                {
                    // Each owned form is checked on its own, since any of them may have been
                    // closed or may not have a handle yet.
                    if (null != ownedForm && ownedForm.IsHandleCreated && !ownedForm.IsDisposed)
                        ownedForm.Refresh();
                }
            }
        }
        #endregion // RefreshHostAndOwnedForms

        #region UpdateHostAndOwnedForms

        internal void UpdateHostAndOwnedForms()
        {
            if (null != this.HostControl && this.HostControl.IsHandleCreated && !this.HostControl.IsDisposed)
                this.HostControl.Update();

            if (null != this.hookedHostControlForm && this.hookedHostControlForm.IsHandleCreated && !this.hookedHostControlForm.IsDisposed)
            {
                foreach (Form ownedForm in this.hookedHostControlForm.OwnedForms)
                {
                    if (null != ownedForm && ownedForm.IsHandleCreated && !ownedForm.IsDisposed)
                        ownedForm.Update();
                }
            }
        }

        #endregion // UpdateHostAndOwnedForms

        #region BeginGroupClose, EndGroupClose, OnPaneClosed

		// Pane.Close shouldn't throw an exception if it can't be closed.
		//
        internal void BeginGroupClose( DockableGroupPane group )
        {
            // Suspend the is in view events while closing the group.
            // 
            this.SuspendIsInViewEvents( );

            // Only the first active group being closed is recorded; nested or null calls do not
            // replace it.
            if ( null != this.activeGroupBeingClosed || null == group )
                return;

            if ( group.IsActive )
                this.activeGroupBeingClosed = group;
        }

        internal void EndGroupClose( DockableGroupPane group )
        {
            try
            {
                // Return inside the try still runs the resume in the finally.
                if ( this.activeGroupBeingClosed != group || null == group )
                    return;

                this.activeGroupBeingClosed = null;
            }
            finally
            {
                this.ResumeIsInViewEvents( true );
            }

            // Reached only when this call matched the recorded group, so the active pane is
            // checked once, after the whole group has closed.
            this.ChangeActivePaneIfHidden( );
        }

        internal void OnPaneClosed( DockablePaneBase pane )
        {
            // While an active group is closing, per-pane checks are put off until EndGroupClose.
            if ( null != this.activeGroupBeingClosed )
                return;

            this.ChangeActivePaneIfHidden( );
        }

        private void ChangeActivePaneIfHidden( )
        {
            DockableControlPane activePane = this.ActivePane;

            if ( null != activePane )
            {
                // Only an active pane that is closed, or hidden through a closed ancestor, needs a
                // replacement.
                if ( activePane.Closed || activePane.IsAncestorClosed )
                {
                    bool callHostControlSelectNextControl = true;

                    if ( activePane.IsUnpinned )
                    {
                        callHostControlSelectNextControl = true;
                    }
                    else if (activePane.IsMdiChild)
                    {
                        // make sure the form keeps its active state - it will due to the updates that
                        // follow and the DockableControlPane.IsActive will be synchronized as child forms
                        // are activated and deactivated
                        //
                        callHostControlSelectNextControl = false;

                        MdiChildForm childForm = Utilities.GetParent(activePane.Container) as MdiChildForm;

                        if (null != childForm)
                            Utilities.SetActiveControl(childForm, null);
                    }
                    else
                    {
                        // See if we can activate another tab in the same group besides the closed one.
                        //
                        callHostControlSelectNextControl = true;

                        DockableGroupPane parent = activePane.Parent;
                        DockablePaneBase previousParent = activePane;
                        // Walk up the ancestors and try the next visible sibling, then the
                        // previous one, at each level that is still open.
                        for ( ; null != parent; parent = parent.Parent )
                        {
                            if ( ! parent.Closed )
                            {
                                // The pane from the level just below is passed so the search skips
                                // the closed branch.
                                DockablePaneBase pane = parent.GetNextVisiblePane( previousParent );
                                if ( null == pane )
                                    pane = parent.GetPreviousVisiblePane( previousParent );

                                if ( null != pane )
                                {
                                    // The nearest level with a visible pane wins; outer levels
                                    // are not searched.
                                    pane.Activate( );
                                    callHostControlSelectNextControl = false;
                                    break;
                                }
                            }

                            previousParent = parent;
                        }
                    }
                    
                    if ( callHostControlSelectNextControl )
                    {
						if ( null != activePane.Container )
						{
							// Cache the current tab order to restore it afterwards.
							MdiTabStopHelper tabHelper = MdiTabStopHelper.PrepareTabStops( this.HostControl as Form );

							try
							{
								// Moves focus forward past the closed pane's container, wrapping
								// around, and only to controls that can be selected.
								this.HostControl.SelectNextControl( activePane.Container, true, true, true, true );
							}
							finally
							{
								if ( null != tabHelper )
									tabHelper.Restore( );
							}
						}
						else
							Utilities.SetActiveControl( this.HostControl, null );
                    }
                }
			}
		}
        #endregion // BeginGroupClose, EndGroupClose, OnPaneClosed

        #region SetControlVisibility
        internal void SetControlVisibility(Control control, bool isVisible)
        {
            // Changing visibility can move focus, so the tab stops are cached and restored even if
            // the change throws.
            MdiTabStopHelper keepFocusHelper = MdiTabStopHelper.PrepareTabStops(this.HostControl as Form);

            try
            {
                // If we are making a Container visible that is in a floating window, the FloatingWindowContainer
                // needs to recalculate its size, so we make it synchronize when we make the floating container visible.
                if (isVisible)
                {
                    FloatingWindowContainer floatingContainer = Utilities.GetParent(control) as FloatingWindowContainer;
                    
                    if (null != floatingContainer)
                    {
                        floatingContainer.SynchronizeDockAreaProperties();
                    }
                }

                control.Visible = isVisible;
            }
            finally
            {
                if (null != keepFocusHelper)
                    keepFocusHelper.Restore();
            }
        }
        #endregion // SetControlVisibility

        #region OnAppStyleChanged
        internal void OnAppStyleChanged()
        {
            // No restyling is done during initialization; it is handled once initialization ends.
            if (this.IsInitializing)
                return;

            // Need to make sure the tabmanagers have invalidated.
            //
            Utilities.TabManagerChangeType tabChangeType = Utilities.TabManagerChangeType.AllMetrics
                | Utilities.TabManagerChangeType.Invalidate | Utilities.TabManagerChangeType.Font;

            StyleUtils.DirtyCachedPropertyVals(this);
            this.DirtyUnpinnedTabManagers(tabChangeType);
            this.DirtyTabManagers(tabChangeType);

            // need to invalidate the unpinned tab areas and splitter bars
            this.InvalidateUnpinnedTabAreas(true, true);
            this.InvalidateAutoHideControl(true, true);
            this.InvalidatePaneControls(true, false, true);
        }
        #endregion // OnAppStyleChanged

        #region SyncFloatingPaneVisibilityWithFormActive

        internal void SyncFloatingPaneVisibilityWithFormActive()
        {
            // Design mode never hides floating panes.
            if ( ! this.HideFloatingPanesWhenDeactivated || this.DesignMode )
                return;

            Form hostControlForm = null;
            if ( null != this.HostControl )
                hostControlForm = Utilities.FindForm( this.HostControl );

            // Floating windows stay visible while the host form, or one of its owned forms, is
            // active.
            bool makeVisible = Infragistics.Win.Utilities.IsFormOrOwnedFormActive( hostControlForm, floatingWindows );

            this.ResetFloatingWindowVisibility( makeVisible );
        }

		#endregion // SyncFloatingPaneVisibilityWithFormActive

		#region ChangeControlsVisibleState

        /// <summary>
        /// Changes the visible state of the tab areas, docking areas and floating windows.
        /// </summary>
        protected override void ChangeControlsVisibleState()
        {
            // Visibility is applied once the component is initialized; calls made before then are
            // ignored.
            if (!this.IsInitialized)
                return;

		    this.UpdatePanesCollection();

            bool makeVisible = this.Visible;

            // BeginUpdate and EndUpdate are only called here when no update is already running, so
            // an outer update is left open.
            bool isUpdating = this.IsUpdating;

            if (!isUpdating)
                this.BeginUpdate();

            try
            {
                // Change the visible states of the tab areas.
                //
                for (int i = 0; i < 4; i++)
                    this.tabAreas[i].UpdateSize();

                // Make all the controls within the host control invisible
                // if we are being made invisible.
                //
                foreach (WindowDockingArea dockingArea in this.WindowDockingAreas)
                {
                    // A docking area with no dock area pane is always hidden.
                    if (!makeVisible || dockingArea.DockAreaPane == null)
                        dockingArea.Visible = false;
                    else
                        dockingArea.Visible = dockingArea.DockAreaPane.IsVisible;
                }

                // Take care of the visible states of the floating windows.
                // 
                this.ResetFloatingWindowVisibility( makeVisible );
            }
            finally
            {
                if (!isUpdating)
                    this.EndUpdate();

                // Runs in the finally so the is-in-view state is rechecked even when a visibility
                // change throws.
                this.VerifyIsInViewState();
            }
        }
    
		#endregion // ChangeControlsVisibleState		

		#region ChangeControlsEnabledState

        /// <summary>
        /// Changes the enabled state of the tab areas, docking areas and floating windows.
        /// </summary>
        protected override void ChangeControlsEnabledState()
        {
            if (!this.IsInitialized)
                return;

            this.UpdatePanesCollection();

            bool enabled = this.Enabled;

            bool isUpdating = this.IsUpdating;

            if (!isUpdating)
                this.BeginUpdate();

            try
            {
                // Change the enabled states of the tab areas.
                //
                for (int i = 0; i < 4; i++)
                    this.tabAreas[i].Enabled = enabled;

                // Change the enabled states of the docking areas.
                //
                foreach (WindowDockingArea dockingArea in this.WindowDockingAreas)
                    dockingArea.Enabled = enabled;

                // Take care of the enabled states of the floating windows.
                //
                foreach (FloatingWindowContainer floatingWindowContainer in this.FloatingWindows)
                    floatingWindowContainer.Enabled = enabled;
            }
            finally
            {
                if (!isUpdating)
                    this.EndUpdate();
            }
        }

		#endregion // ChangeControlsEnabledState

		#region DirtyChildElements
		/// <summary>
		/// Sets certain state so that the child elements are recreated during the next verification.
		/// </summary>
        protected override void DirtyChildElements()
		{
			// Nothing is dirtied before initialization; elements are built once it ends.
			if (!this.IsInitialized)
				return;

            this.InvalidateAutoHideControl(true, false);

            this.InvalidateUnpinnedTabAreas(true, false);

            this.InvalidatePaneControls(true, false, true);
		}
		#endregion // DirtyChildElements

		#region InitializeFloatingWindowContainer
		
		/// <summary>
		/// Called after a FloatingWindowContainer instance is created and initialized but
		/// before it is shown.
		/// </summary>
		/// <param name="floatingWindowContainer">
		/// Newly created FloatingWindowContainer instance that wraps a dockable control.
		/// </param>
		/// <remarks>
		/// Subclasses can override this method to customize floating windows after they are created.
		/// </remarks>
		protected virtual void InitializeFloatingWindowContainer( FloatingWindowContainer floatingWindowContainer )
		{
		}

		#endregion // InitializeFloatingWindowContainer

		#region InvalidateControls

		/// <summary>
		/// Sets certain state so that the display is completely re-rendered during the next verification.
		/// </summary>
		protected override void InvalidateControls( )
		{
			if (!this.IsInitialized)
				return;

			this.InvalidateUnpinnedTabAreas(false, false);
            
            // Also need to call InvalidatePaneControls as this will set the AppStyle dirty on
            // the various WindowDockingArea instances. Otherwise, appearance changes to the
            // pane BackColor or Padding will not be picked up on the SplitterBar.
            this.InvalidatePaneControls(false, false, true);
		}
		#endregion //InvalidateControls

		#region OnSubObjectPropChanged
		/// <summary>
		/// Called when a property of one of the sub objects has changed.
		/// </summary>
		/// <param name="propChangeInfo">Information about the property change.</param>
		protected virtual void OnSubObjectPropChanged( PropChangeInfo propChangeInfo )
		{
            // If we are not in the initializing state and a pane was removed from the
            // ControlPanes collection, remove any dock areas that are no longer referenced.
            // 
            if ( ! this.IsInitializing )
            {
				PropertyIds propId = (PropertyIds)propChangeInfo.PropId;

                switch ( propId )
                {
                    case PropertyIds.ControlPaneRemoved:
                    case PropertyIds.ControlPaneClear:
                        this.RemoveUnreferencedDockAreas( );
                        break;
                }
            }

            // The trigger is the innermost property change that caused this notification.
            System.Enum trigger = propChangeInfo.FindTrigger( (object)null ).PropId as System.Enum;
			
			if (trigger is PropertyIds && (PropertyIds)trigger == PropertyIds.Pinned)
            {
                this.InvalidateUnpinnedTabAreas(true, true);
            }
            else if (trigger is PropertyIds && (PropertyIds)trigger == PropertyIds.ShowCaption)
            {
                // While layout is suspended the elements are not rebuilt; the resume takes care of
                // that.
                if ( !this.IsLayoutSuspended )
                {
                    this.DirtyChildElements();

                    foreach (DockAreaPane area in this.DockAreas)
                    {
                        if (area.Container != null && !area.Container.IsDisposed)
                            this.VerifyPaneControlElements(area.Container);
                    }
                }
            }

            // Size changes are ignored in design mode.
            if (this.IsDesignMode && trigger is PropertyIds && (PropertyIds)trigger == PropertyIds.Size)
                return;

            if ( this.HasSplitterBarAppearance && propChangeInfo.Source == this.splitterBarAppearanceHolder.RootAppearance )
            {
                this.InvalidateAutoHideControl(true, false);
                this.InvalidatePaneControls(false, false, false);
                this.NotifyPropChange( PropertyIds.SplitterBarAppearance, propChangeInfo);
            }
            else if ( this.HasUnpinnedTabAreaAppearance && propChangeInfo.Source == this.unpinnedTabAreaAppearanceHolder.RootAppearance )
            {
                this.InvalidateUnpinnedTabAreas(true, false);
                this.NotifyPropChange( PropertyIds.UnpinnedTabAreaAppearance, propChangeInfo );
            }
            else if ( propChangeInfo.Source == this.controlPanes )
            {
                // Only increment the version for changes of the collection itself,
                // not for changes relayed from the individual panes.
                //
				if ( null == propChangeInfo.Trigger )
                    this.IncrementPanesCollectionVersion( );

                // Notify of this change
                //
                this.NotifyPropChange(PropertyIds.ControlPanes, propChangeInfo );
            }
            else if ( propChangeInfo.Source == this.appearances )
            {
                this.NotifyPropChange( PropertyIds.Appearances , propChangeInfo);
            }
            else if ( propChangeInfo.Source == this.dockAreas )
            {
                // Any change to the dock areas bumps the version, whether or not it was relayed.
                this.IncrementPanesCollectionVersion( );

                this.NotifyPropChange( PropertyIds.DockAreas , propChangeInfo );

            }
            else if ( propChangeInfo.Source == this.defaultGroupSettings )
            {
                this.InvalidatePaneControls(true, false, true);

                this.DirtyTabManagers( Utilities.GetTabChangeType( PropertyIds.DefaultGroupSettings, propChangeInfo ) );

                StyleUtils.DirtyCachedPropertyVals(this);

                // Each dock area's layout is resumed so the new group settings are applied to it.
                foreach (DockAreaPane area in this.DockAreas)
                {
                    area.ResumeLayout();
                }

                this.NotifyPropChange(PropertyIds.DefaultGroupSettings, propChangeInfo);
            }
            else if ( propChangeInfo.Source == this.defaultPaneSettings )
            {
				// The unpinned tab should be invalidated when the pane settings change, since they contain the tab appearance.
                this.InvalidateUnpinnedTabAreas(true, true);
                
                this.InvalidatePaneControls(true, false, true);

                this.DirtyTabManagers( Utilities.GetTabChangeType( PropertyIds.DefaultPaneSettings, propChangeInfo ) );

                StyleUtils.DirtyCachedPropertyVals( this );

                // Each dock area's layout is resumed so the new pane settings are applied to it.
                foreach (DockAreaPane area in this.DockAreas)
                {
                    area.ResumeLayout();
                }

                this.NotifyPropChange(PropertyIds.DefaultPaneSettings, propChangeInfo);
            }
            else if ( propChangeInfo.Source == this.navigatorSettings )
			{
				this.NotifyPropChange( PropertyIds.NavigatorSettings, propChangeInfo );

			}
		}
		#endregion OnSubObjectPropChanged

		#region Dispose
		
		/// <summary>
		/// Releases the resources used by the component.
		/// </summary>
		/// <param name="disposing">Boolean indicating if Dispose was called(true) or if the object is being finalized (False)</param>
		protected override void Dispose( bool disposing )
		{
			// Managed cleanup happens only on explicit dispose, never during finalization.
			if ( disposing )
			{
                // Set first so handlers that run during teardown, such as VerifyFillPane, see that
                // disposal has started.
                this.isDisposing = true;

                // Settings are saved before the host is detached and the collections are disposed,
                // while the layout is still complete.
                if (this.saveSettings && !this.DesignMode)
                    this.SaveComponentSettings();
                
                //  Container Control
				this.HostControl = null;

				if ( this.tooltip != null )
				{
					this.tooltip.Dispose();
                    this.tooltip = null;
				}
				#region Appearances and Appearance Holders

				//  Appearances
				if ( null != this.unpinnedTabAreaAppearanceHolder )
				{
					// Every holder and collection is unhooked before being reset or disposed, so
					// its teardown does not call back into this manager.
					this.unpinnedTabAreaAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
					this.unpinnedTabAreaAppearanceHolder.Reset();
					this.unpinnedTabAreaAppearanceHolder = null;
				}

				if ( null != this.splitterBarAppearanceHolder )
				{
					this.splitterBarAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
					this.splitterBarAppearanceHolder.Reset();
					this.splitterBarAppearanceHolder = null;
				}

				if ( null != this.appearances && ! appearances.Disposed )
				{
					((Infragistics.Shared.SubObjectBase)appearances).SubObjectPropChanged -= this.SubObjectPropChangeHandler;

					this.appearances.Dispose();
					this.appearances = null;
				}
				#endregion // Appearances and Appearance Holders

				#region SubObjectCollection
                if (null != this.dockAreas 
                    && !this.dockAreas.Disposed)
				{
					((Infragistics.Shared.SubObjectBase)dockAreas).SubObjectPropChanged -= this.SubObjectPropChangeHandler;

					this.dockAreas.Dispose();
					this.dockAreas = null;
				}

				if ( null != this.controlPanes
                    && !this.controlPanes.Disposed)
				{
					((Infragistics.Shared.SubObjectBase)controlPanes).SubObjectPropChanged -= this.SubObjectPropChangeHandler;

					this.controlPanes.Dispose();
					this.controlPanes = null;
				}
				#endregion // SubObjectCollection

				#region PaneSettings and GroupSettings

				if ( null != this.defaultGroupSettings 
                    && ! this.defaultGroupSettings.Disposed )
				{
					this.defaultGroupSettings.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
					this.defaultGroupSettings.Dispose();
					this.defaultGroupSettings = null;
				}

				if ( null != this.defaultPaneSettings 
                    && ! this.defaultPaneSettings.Disposed )
				{
					this.defaultPaneSettings.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    this.defaultPaneSettings.Dispose();
                    this.defaultPaneSettings = null;
                }
				
				#endregion //PaneSettings and GroupSettings

				#region Images

				// Cleanup images
				if (this.paneButtonImages != null)
				{
					// Images and their streams are released together; the stream list is expected
					// to be non-null whenever the images list is.
					foreach (Image image in this.paneButtonImages)
                    {
						if (image != null)
							image.Dispose();
                    }

					foreach (System.IO.Stream stream in this.paneButtonImageStreams)
                    {
						if (stream != null)
							stream.Close();
                    }

					this.paneButtonImages = null;
					this.paneButtonImageStreams = null;
				}
				#endregion //Images
				#region ContextMenus

				if (this.contextMenuManager != null)
				{
					this.contextMenuManager.Popup -= new EventHandler(OnMenuPopup);
					this.contextMenuManager.Dispose();
					this.contextMenuManager = null;
				}
				#endregion // ContextMenus

                this.DeleteSavedManagerSettings();

				if ( null != this.parentManager )
					this.parentManager.Clear( );				

                // The static event keeps a reference to this instance, so it is unhooked to let
                // the manager be collected.
                Infragistics.Win.Office2007ColorTable.ColorSchemeChanged -= new EventHandler(OnOffice2007ColorSchemeChanged);
			}

			base.Dispose( disposing );
		}
		#endregion // Dispose

		#region ISupportInitialize, ISerializable, IDeserializationCallback helpers

		/// <summary>
		/// Called when the initialization of the component begins.
		/// </summary>
		protected virtual void OnBeginInit()
		{
		}

		/// <summary>
		/// Called when the initialization of the component ends.
		/// </summary>
		protected virtual void OnEndInit()
		{
		}

		/// <summary>
		/// Populates the <see cref="SerializationInfo"/> with the data needed to serialize the component.
		/// </summary>
		/// <param name="info">The SerializationInfo to populate.</param>
		/// <param name="context">The destination for this serialization.</param>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
		}

		/// <summary>
		/// Called when the deserialization of the object graph is complete.
		/// </summary>
		/// <param name="sender">The object that initiated the callback.</param>
		protected virtual void OnDeserialization(object sender)
		{
		}

		#endregion // ISupportInitialize, ISerializable, IDeserializationCallback helpers

		#region Private Methods

        #region SetupMdiChildPane

        private void SetupMdiChildPane(DockableControlPane pane)
        {
            // In design mode mdi child forms are never created; the caller hides the container
            // instead.
            if (this.DesignMode)
                return;
            
            // Dock is set to Fill before reparenting so the container fills the child form's
            // client area.
            Control paneContainer = this.GetPaneContainer(pane);

            // make sure the paneContainer dock is fill
            paneContainer.Dock = DockStyle.Fill;

            // Use Utilities.GetParent so it takes the peer control into account, which in 
            // this case will be the MdiChildForm.
            // 
            MdiChildFormBase childFormBase = Utilities.GetParent( paneContainer ) as MdiChildFormBase;

            Form host = this.HostControl as Form;

            if (null == childFormBase)
            {
                // A child form is created only when the container has none yet, so calling this
                // again reuses the same form.
                childFormBase = this.CreateMdiChildForm(pane);

                // Explicitly set the mdi parent
                childFormBase.MdiParent = host;
            }
            
            // parent the paneContainer to the mdi formbase
            this.ReparentControl(pane.Container, childFormBase);
            // The container goes to the child form first, then the control goes into the
            // container, so the control is never parented to a container that is not yet in place.
            this.ReparentControl(pane.Control, pane.Container);

            // Re-initialize the pinning
            pane.InitializePinnedState(true);

            bool isVisible = this.IsMdiChildVisible(childFormBase);
            paneContainer.Visible = isVisible;

            // A host without a handle cannot show mdi children yet, so they are queued and shown
            // from its Load handler.
            if ( null != host && ! host.IsHandleCreated )
            {
                // The host is hooked only once; the list of forms to show is created together with
                // that hook.
                if ( null == this.hookedMdiParent )
                {						
                    this.hookedMdiParent = host;					
                    this.hookedMdiParent.Load += this.OnMdiParentLoad;
                    this.hookedMdiParent.Disposed += this.OnMdiParentDisposed;

                    this.childFormsToShow = new List<MdiChildFormBase>();
                }

                this.childFormsToShow.Add(childFormBase);
            }
            else
            {
                childFormBase.Visible = isVisible;
            }

            pane.VerifyIsInViewState();
        }

        #endregion //SetupMdiChildPane

        #region SetupPaneControl

		private void SetupPaneControl( DockablePaneBase pane )
		{
			WindowDockingArea dockArea = null;
			DockAreaPane containingDockArea = pane.DockAreaPane;
			// The dock area container exists before any pane is placed in it.
			dockArea = this.CreateDockAreaContainer( containingDockArea );

			// Layout stays suspended while panes are added, and is resumed with a layout pass
			// after the fill pane is checked.
			dockArea.SuspendLayout();

			if ( pane is DockableControlPane )
			{
				DockableControlPane cPane = (DockableControlPane)pane;

				// Guards against adding a pane twice when setup runs again for the same pane.
				if ( !this.ControlPanes.Contains( pane ) )
					this.ControlPanes.Add( cPane );

				if ( this.CanCreateMdiChildForms && cPane.IsMdiChild )
				{
					// In the designer the container is created but kept hidden, parked on the auto
					// hide control, since no child form is made there.
					if ( this.IsDesignMode || this.IsInheritedDesignComponent( this ) )
					{
						this.CreatePaneContainer( cPane, dockArea );

						cPane.Container.Visible = false;
						this.ReparentControl( cPane.Container, this.AutoHideControl );
					}

					this.SetupMdiChildPane( cPane );
				}
				else
				{
					this.CreatePaneContainer( cPane, dockArea );

					// An unpinned pane is shown through the auto hide control instead of its dock
					// area.
					if ( pane.IsUnpinned )
					{
						this.GetUnpinnedAreaForPane( cPane ).AddUnpinnedPane( cPane );
						this.ReparentControl( cPane.Container, this.AutoHideControl );
					}
					else
					{
						this.ReparentControl( cPane.Container, dockArea );
					}
				}
			}
			else if ( pane is DockableGroupPane )
			{
				DockableGroupPane groupPane = (DockableGroupPane)pane;
				
				if ( groupPane.HasChildPanes() )
				{
					// Group panes add no container of their own; only their descendant control
					// panes are set up.
					foreach ( DockablePaneBase _pane in groupPane.Panes )
					{
						this.SetupPaneControl( _pane );
					}
				}
			}
			// Re-dock from the docked location unless the container is already Fill and this area
			// is the fill pane, so a non-fill area never keeps a Fill dock style left from an
			// earlier layout.
			if ( dockArea.Dock != DockStyle.Fill || this.FillPane != containingDockArea )
				dockArea.Dock = DockAreaPane.DockedLocationToDockStyle( containingDockArea.DockedLocation );

			// Process the fill dock area.
			this.VerifyFillPane( false );

			dockArea.ResumeLayout( true );

			// Only raise the initialize pane event if it hasn't already been done so.
			//
			if ( !pane.IsInitialized )
			{
				this.OnInitializePane( new InitializePaneEventArgs( pane, pane.AutomaticallyGenerated ) );
			}
		}
		#endregion //SetupPaneControl

		#endregion // Private Methods


    }

	#endregion //UltraDockManager Class
}
