/*
 * Adds the toolbars manager's end-of-initialization sequence, a thread-wide message filter for
 * keyboard and mouse input, a one-shot call-window-procedure hook, popup-item lookup, settings
 * persistence and localized menu strings. EndInitImpl clears the initializing flag and hooks up
 * deserialized objects or sub objects. It then attaches designer-host events or form/user-control
 * events, and at run time it installs the hook when the form display style is not Standard. The
 * hook watches the docking form for WM_NCCALCSIZE, schedules a border-style sync and then removes
 * itself. PreFilterMessage shares fields such as altKeyPending, contextMenuShiftF10KeyPending and
 * hideKeyTipsOnF10KeyUp between its key-down and key-up branches, so a flag set on key-down is
 * consumed by the matching key-up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    public partial class UltraToolbarsManager :
        Infragistics.Win.UltraComponentControlManagerBase,
        Infragistics.Shared.IUltraLicensedComponent,
        System.ComponentModel.ISupportInitialize,
        Infragistics.Win.UltraWinToolbars.IToolsCollectionOwner,
        System.ComponentModel.IExtenderProvider,
         System.Windows.Forms.IMessageFilter, Infragistics.Win.IImageListProvider, Infragistics.Win.IPopupItemProvider, Infragistics.Win.UltraWinToolbars.IToolbarsManager, Infragistics.Shared.Serialization.ICodeDomSerializableEX, Infragistics.Shared.Serialization.ICodeDomSerializable, Infragistics.Win.IValidatorClient, System.Configuration.IPersistComponentSettings
    {
        #region Private Methods

        #region EndInitImpl

        /// <summary>
        /// Runs when the component leaves its initialization phase. Every step after the flag is
        /// cleared runs inside a LoadEventWatcher, and its WasLoadFired is checked later to decide
        /// whether a Load handler attached here would arrive too late.
        /// </summary>
        private void EndInitImpl()
        {

            // At design time with a known dock container, component change notifications and the
            // container registration are set up before the initializing flag is cleared.
            if (base.DesignMode &&
                null != this.dockWithinContainer)
            {
                this.HookComponentChangeService();
                this.RegisterDockWithinContainer();
            }

            // Cleared before any of the hookup steps below, so everything inside the using block
            // runs as post-initialization code.
            this.initializing = false;

            using (LoadEventWatcher loadEventWatcher = new LoadEventWatcher(this))
            {
                // Hook up the deserialized objects before updating the visibility of the tools
                // because deserialized objects that haven't been hooked up may
                // need the visibility information.
                //
                if (this.deserializedObjectsNeedToBeHookedUp)
                {
                    // The flag is reset before HookupDeserializedObjects runs, so deserialized
                    // objects are hooked up only once even if EndInitImpl is reached again; later
                    // calls take the HookupAllSubObjects path.
                    this.deserializedObjectsNeedToBeHookedUp = false;
                    this.HookupDeserializedObjects();
                }
                else
                    this.HookupAllSubObjects();

                this.DelayedRefreshGlass();


                // Only an existing customize dialog is notified; none is created here.
                if (null != this.customizeDialog)
                    this.customizeDialog.OnToolbarsManagerInitialized(this);

                if (base.DesignMode)
                {
                    // Initialize so that sync up settings like RefreshTools, RefreshMergedTools,
                    // lock down, etc... occur and each dock area gets its respective tools.
                    this.InitializeDockAreaToolbars();

                    if (null != this.DesignerHost)
                    {
                        // Each handler is removed before it is added, so the subscription stays
                        // single if this code runs more than once and Activated and Deactivated
                        // are not handled twice.
                        this.DesignerHost.Activated -= new EventHandler(this.OnDesignerHost_Activated);
                        this.DesignerHost.Deactivated -= new EventHandler(this.OnDesignerHost_Deactivated);
                        this.DesignerHost.Activated += new EventHandler(this.OnDesignerHost_Activated);
                        this.DesignerHost.Deactivated += new EventHandler(this.OnDesignerHost_Deactivated);

                        // Need to sync up on load complete since this manager could get loaded after
                        // we initialized.
                        // 
                        if (this.DesignerHost.Loading)
                        {
                            // LoadComplete is subscribed only while the host is still loading,
                            // with the same remove-then-add pattern to avoid a duplicate
                            // subscription.
                            this.DesignerHost.LoadComplete -= new EventHandler(this.OnDesignerHost_LoadComplete);
                            this.DesignerHost.LoadComplete += new EventHandler(this.OnDesignerHost_LoadComplete);
                        }
                    }
                }
                else
                {
                    // At run time a non-Standard display style needs the window hook. InstallHook
                    // returns false without hooking when the container is not a Form, and that
                    // result is ignored here.
                    if (this.FormDisplayStyleResolved != FormDisplayStyle.Standard)
                        this.InstallHook();

                    // formEventsAlreadyHooked ensures that form or user control events are
                    // attached at most once across calls. Each path that finds a target sets it
                    // before hooking.
                    if (!this.formEventsAlreadyHooked)
                    {
                        if (this.dockWithinContainer is Form)
                        {
                            this.formEventsAlreadyHooked = true;

                            // We need to track parent changed and resend it to the form.
                            // FindForm() is not reliable when we are still in an init context
                            //
                            this.onParentChangedForm = this.dockWithinContainer as Form;
                            // Same remove-then-add pattern, so OnFormParentChanged is attached
                            // once. The form is stored in onParentChangedForm just before, so the
                            // handler can forward the change to it.
                            this.dockWithinContainer.ParentChanged -= new EventHandler(this.OnFormParentChanged);
                            this.dockWithinContainer.ParentChanged += new EventHandler(this.OnFormParentChanged);
                        }

                        // A form takes precedence over a user control. The container is checked
                        // for a UserControl only when FindForm returns null, and the dock areas
                        // are initialized directly only when neither is found.
                        Form form = this.FindForm();

                        if (null != form)
                        {
                            this.formEventsAlreadyHooked = true;

                            // When WasLoadFired is true, the Load handler attached here will not
                            // run for this load, so OnFormLoad is called by hand with the form as
                            // sender. When it is false, the hooked event delivers it later.
                            this.HookEndInitForm(form);

                            // If the load event has already been fired, hooking up the form's
                            // event is too late, so call OnFormLoad manually.
                            // 
                            if (loadEventWatcher.WasLoadFired)
                                this.OnFormLoad(form, EventArgs.Empty);
                        }
                        else
                        {
                            UserControl ctrl = this.FindContainer() as UserControl;

                            if (ctrl != null)
                            {
                                this.formEventsAlreadyHooked = true;

                                // Same handling as the form path: if the user control's load
                                // already happened, OnFormLoad is called by hand with the control
                                // as sender, because the hooked event will not fire again.
                                this.HookEndInitUserControl(ctrl);

                                // If the load event has already been fired, hooking up the user
                                // control's event is too late, so call OnFormLoad manually.
                                // 
                                if (loadEventWatcher.WasLoadFired)
                                    this.OnFormLoad(ctrl, EventArgs.Empty);
                            }
                            else
                            {
                                // If we don't have a form then initialize the dock areas
                                //
                                this.InitializeDockAreaToolbars();
                            }
                        }
                    }
                }

                // Transaction events are hooked once per manager, tracked by
                // designerHostTransactionCloseHooked. Unlike the Activated handlers they are not
                // removed first, so this flag alone prevents duplicates. The block runs in both
                // modes but does nothing when DesignerHost is null.
                if (false == this.designerHostTransactionCloseHooked)
                {
                    System.ComponentModel.Design.IDesignerHost designerHost = this.DesignerHost;
                    if (null != designerHost)
                    {
                        designerHost.TransactionClosing +=
                            new System.ComponentModel.Design.DesignerTransactionCloseEventHandler(OnDesignerHostTransactionClosing);

                        designerHost.TransactionClosed +=
                            new System.ComponentModel.Design.DesignerTransactionCloseEventHandler(OnDesignerHostTransactionClose);

                        this.designerHostTransactionCloseHooked = true;
                    }
                }

                // Resolve the visibility and enabled states of the associated toolbars
                // into the tools.
                //
                this.SyncAssociatedObjectsVisibleState();
                // Enabled state is synced after visibility, and both run after hookup, so the
                // associated toolbars whose states are read are already attached.
                this.SyncAssociatedObjectsEnabledState();

                // The cached resolved style is reset and sibling components refreshed only after
                // the states are synced. OnEndInit is raised last, so its handlers see the manager
                // fully set up.
                this.ResetCachedResolvedStyle( );
                this.RefreshPreferredViewStyleOnSiblingComponents( );

                // Fire OnEndInit() at the very end of EndInit().
                //
                this.OnEndInit();

            }
        }

        #endregion // EndInitImpl

        #region IPopupItemProvider Members

        #region IPopupItemProvider.GetPopupList

        /// <summary>
        /// Returns the keys of tools that implement IPopupItem, in Tools collection order. The
        /// result is null, not an empty array, when there are no tools or none qualifies. Example:
        /// tool A implements IPopupItem and tool B does not, so the result is { "A" }.
        /// </summary>
        string[] IPopupItemProvider.GetPopupList()
        {
            if (this.Tools.Count == 0)
                return null;

            // The capacity is the total tool count, an upper bound on how many keys can be added.
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>(this.tools.Count);

            foreach (ToolBase tool in this.Tools)
            {
                if (tool is Infragistics.Win.IPopupItem)
                    list.Add(tool.Key);
            }

            if (list.Count == 0)
                return null;

            return list.ToArray();
        }

        #endregion // IPopupItemProvider.GetPopupList

        #region IPopupItemProvider.GetPopupItem
        /// <summary>
        /// Unknown keys give null. A known key is mapped to its parent root tool. If that root is
        /// hidden by MDI merging, the tool with the same key in MergedTools replaces it when one
        /// exists; otherwise the hidden root is kept.
        /// </summary>
        Infragistics.Win.IPopupItem Infragistics.Win.IPopupItemProvider.GetPopupItem(string key)
        {
            if (!this.Tools.Exists(key))
                return null;

            ToolBase tool = this.GetParentRootTool(this.Tools[key]);

            if (tool.IsHiddenByMdiMerge)
            {
                int mergedToolIndex = this.MergedTools.IndexOf(key);
                if (mergedToolIndex >= 0)
                    tool = this.MergedTools[mergedToolIndex];
            }

            // The resolved tool is returned when it implements IPopupItem itself. Otherwise its
            // UnderlyingTool is tried, and that cast can still yield null.
            Infragistics.Win.IPopupItem ret = tool as Infragistics.Win.IPopupItem;
            if (null != ret)
                return ret;

            return tool.UnderlyingTool as Infragistics.Win.IPopupItem;
        }
        #endregion // IPopupItemProvider.GetPopupItem

        #region IPopupItemProvider.VerifyPopupItemKey
        /// <summary>
        /// Returns the key unchanged only when it exists in Tools, otherwise null. Unlike
        /// GetPopupItem it neither checks MergedTools nor requires IPopupItem.
        /// </summary>
        string Infragistics.Win.IPopupItemProvider.VerifyPopupItemKey(string key)
        {
            if (!this.Tools.Exists(key))
                return null;

            return key;
        }
        #endregion // IPopupItemProvider.VerifyPopupItemKey

        #endregion // IPopupItemProvider Members

        #region IMessageFilter Members

        #region Pre-Filter Message

        /// <summary>
        /// Sees each message posted to the thread's queue while the filter is registered. Returning
        /// true stops the message from being dispatched, and false lets it through. A disabled
        /// manager, a hidden dock container or an active customize session lets every message pass
        /// untouched.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        bool System.Windows.Forms.IMessageFilter.PreFilterMessage(ref System.Windows.Forms.Message msg)
        {
            if (!this.isEnabled)
                return false;

            // Check to see if we are conatined within an ultradockmanager tabbed pane that isn't visible.
            //
            if (null != this.DockWithinContainer &&
                !this.DockWithinContainer.Visible)
                return false;

            // Don't do anything while the customize dialog is up.
            // 
            if (this.Customizing)
                return false;

            // The message id is read once and dispatched below. Every branch that does not return
            // explicitly falls to the final return false, so the message is passed on.
            int messageID = (int)msg.Msg;

            switch (messageID)
            {
                case NativeWindowMethods.WM_LBUTTONDOWN:
                case NativeWindowMethods.WM_RBUTTONDOWN:
                case NativeWindowMethods.WM_MBUTTONDOWN:
                    {
                        // Any mouse button press cancels a pending Shift+F10 or Apps context-menu
                        // key, so a later F10 key-up is not swallowed because of it.
                        this.contextMenuShiftF10KeyPending = false;

                        this.ClearRibbonItemWithFocus();

                        // Added toolbar customization when alt is pressed and the user clicks.
                        // 
                        if ( NativeWindowMethods.WM_LBUTTONDOWN == msg.Msg && ! this.IsDesignMode
                            && ( Control.ModifierKeys & Keys.Alt ) == Keys.Alt 
                            && this.IsCustomizeOptionEnabled( Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.AllowAltClickToolDragging ) )
                        {
                            // Alt plus a left click on a tool inside a dock area enters quick
                            // customize mode and eats the click. If no dock area or tool is under
                            // the point, or the mode cannot start, normal processing continues.
                            Point mousePosScr = Control.MousePosition;
                            if ( null != this.DockAreaElementFromScreenPoint( mousePosScr ) )
                            {
                                ToolBase tool = this.ToolFromPoint( mousePosScr );
                                if ( null != tool && QuickToolCustomizer.EnterQuickCustomizeMode( tool ) )
                                    return true;
                            }
                        }

                        // ProcessPreMouseDown receives the message by reference and runs before
                        // the hotkey-mode check. The click itself is not eaten here.
                        this.ProcessPreMouseDown(ref msg);

                        // Don't exit hotkey mode if the message was sent to a dock area.
                        //
                        if (this.isInHotkeyMode && !( Control.FromHandle( msg.HWnd ) is UltraToolbarsDockArea ) &&
                            null == this.CurrentPopupControl)
                            this.ExitHotkeyMode();

                        break;
                    }
                case NativeWindowMethods.WM_NCLBUTTONDOWN:
                case NativeWindowMethods.WM_NCRBUTTONDOWN:
                case NativeWindowMethods.WM_NCMBUTTONDOWN:
                    {
                        // Clicks on the non-client area clear ribbon focus and hide the tooltip,
                        // but these messages are never eaten.
                        this.ClearRibbonItemWithFocus( );

                        this.HideToolTip( );
                        break;
                    }

                case NativeWindowMethods.WM_KEYDOWN:
                case NativeWindowMethods.WM_SYSKEYDOWN:
                    {
                        // Do not change focus on arrow keys, etc, on embedded editors (e.g. tool controls in the toolbar
                        // are represented using embedded editors).
                        // 
                        if (ToolbarsManagerUtilities.ContainsFocus(this.ActiveTool as Infragistics.Win.UltraWinToolbars.ControlContainerTool))
                            return false;

                        // While a key tip show is pending, the first translated character goes
                        // straight to the key tip manager. Alt is excluded because its own
                        // key-down schedules the delayed show below. The result is kept so the
                        // default branch skips that character and does not process it twice.
                        bool processedAsRibbonKeyTip = false;
                        if ( (int)Keys.Menu != msg.WParam.ToInt32( ) && this.HasRibbon && this.Ribbon.HasKeyTipManager &&
                            this.Ribbon.KeyTipManager.IsShowPending && null != this.currentKeyDownInfo && this.currentKeyDownInfo.Characters.Length > 0 )
                            processedAsRibbonKeyTip = this.Ribbon.KeyTipManager.ProcessKeyDuringPendingShow( this.currentKeyDownInfo.Characters[0] );

                        // Under EnforceOffice2007Resolution, a key-down hides the tooltip unless
                        // there is no ribbon key tip manager to check or it reports
                        // DisplayingToolTip.
                        if (this.EnforceOffice2007Resolution)
                        {
                            if (!this.HasRibbon || !this.Ribbon.HasKeyTipManager || !this.Ribbon.KeyTipManager.DisplayingToolTip)
                                this.HideToolTip();
                        }

                        // Every key-down clears altKeyPending, and only the Alt branch sets it
                        // again. The key-up handler therefore toggles hotkey mode only when Alt
                        // was pressed and released with no other key-down in between.
                        // wasAltPending keeps the earlier value for the branches below.
                        bool wasAltPending = this.altKeyPending;
                        this.altKeyPending = false;

                        switch (msg.WParam.ToInt32())
                        {
                            // Ctrl key-down moves a docked toolbar being dragged. Floating
                            // toolbars are moved on Ctrl key-up instead, in the key-up switch
                            // below.
                            case (int)Keys.ControlKey:
                                // If we are currently dragging a toolbar
                                // then move it to the newly released position.
                                //
                                if (null != this.toolbarBeingDragged && this.toolbarBeingDragged.DockedPosition != DockedPosition.Floating)
                                    this.OnDragToolbarMove();

                                // With key tips shown at the top container level and Alt held,
                                // pressing Ctrl hides them. The key-down is not eaten.
                                if (this.AreKeyTipsShown &&
                                    0 == this.Ribbon.KeyTipManager.CurrentContainerLevel &&
                                    0 != (Control.ModifierKeys & Keys.Alt))
                                {
                                    this.Ribbon.KeyTipManager.HideKeyTips();
                                }
                                break;
                            case (int)Keys.ShiftKey:

                                if (this.HasRibbon && this.Ribbon.HasKeyTipManager && 0 != (Control.ModifierKeys & Keys.Alt))
                                    this.Ribbon.KeyTipManager.HideKeyTips();

                                break;
                            // When key tips are shown, Escape is routed to the key tip manager and
                            // always eaten. Otherwise ProcessEscapeKey decides whether the key is
                            // eaten.
                            case (int)Keys.Escape:

                                if (this.AreKeyTipsShown)
                                {
                                    this.Ribbon.KeyTipManager.ProcessEscKey();

                                    return true;
                                }

                                // allow escape key to close popups
                                //
                                return this.ProcessEscapeKey(true);
                            case (int)Keys.Menu:

                                // Alt is acted on only when the form is active and neither Shift
                                // nor Control is held. Otherwise it falls to break and passes
                                // through.
                                if (this.IsFormActiveInternal && 0 == (Control.ModifierKeys & (Keys.Shift | Keys.Control)))
                                {
                                    // Pressing Alt while a popup is open closes the popup
                                    // without going into hotkey mode.
                                    // 
                                    if (null != this.CurrentPopupControl && !this.AreKeyTipsShown)
                                    {
                                        this.PopupManager.CloseAllPopups(true);

                                        // because we are just closing the window instead of
                                        // actually activating the native form
                                        //
                                        this.ActiveTool = null;
                                        this.ToolOwnerWithCapture = null;
                                        this.ExitHotkeyMode();
                                        return true;
                                    }

                                    // Set only here. The key-up branch reads it to toggle key tips
                                    // or hotkey mode, unless another key-down clears it first.
                                    this.altKeyPending = true;

                                    // Show key tips if the ribbon is visible.
                                    // 
                                    if (this.HasRibbon && this.Ribbon.VisibleResolved)
                                    {
                                        // Don't show key tips while in tool editor.
                                        // 
                                        if (null == this.toolBeingEdited)
                                            this.Ribbon.KeyTipManager.ShowKeyTipsAfterDelay();
                                    }
                                    else
                                    {
                                        // Shift Alt keyup's have the keydown bit on because they
                                        // are considered as auto repeat keys. 
                                        //
                                        bool keyup = (msg.LParam.ToInt32() >> 30 & 0x1) == 0;

                                        // The keyup local is true when bit 30 of LParam, the
                                        // previous key state, is 0, which is the first press
                                        // rather than an auto-repeat. Example: LParam 0x40380001
                                        // has bit 30 set, so keyup is false. In hotkey mode a
                                        // first press clears remainInHotkeyModeOnAltKeyUp and
                                        // exits. Outside it, hotkey mode is entered on every
                                        // press, and the remain flag is set only on a first press.
                                        if (this.isInHotkeyMode)
                                        {
                                            if ( keyup )
                                            {
                                                this.remainInHotkeyModeOnAltKeyUp = false;
                                                this.ExitHotkeyMode( );
                                            }
                                        }
                                        else
                                        {
                                            if (keyup)
                                                this.remainInHotkeyModeOnAltKeyUp = true;

                                            this.EnterHotkeyMode();
                                        }

                                        return false;
                                    }
                                }
                                break;
                            // For navigation keys, key tips are hidden unless the open popup is a
                            // PopupMenuControl or ApplicationMenuControl. Shortcuts are tried
                            // first, and then the navigation result decides whether the key is
                            // eaten.
                            case (int)Keys.Tab:
                            case (int)Keys.Enter:
                            case (int)Keys.PageUp:
                            case (int)Keys.PageDown:
                            case (int)Keys.End:
                            case (int)Keys.Home:
                            case (int)Keys.Left:
                            case (int)Keys.Up:
                            case (int)Keys.Right:
                            case (int)Keys.Down:

                                if (this.AreKeyTipsShown)
                                {
                                    PopupControlBase popup = this.CurrentPopupControl;

                                    // Don't hide for ribbon menus which can contain buttons, etc... and
                                    // non-ribbon cases where there are no key tips being shown.
                                    //
                                    if (null == popup || (!(popup is Infragistics.Win.UltraWinToolbars.PopupMenuControl) &&
                                        !(popup is Infragistics.Win.UltraWinToolbars.ApplicationMenuControl)))
                                        this.Ribbon.KeyTipManager.HideKeyTips();
                                }

                                Keys modifierKeys = Control.ModifierKeys;

                                if (this.TryProcessShortcut((int)msg.WParam, modifierKeys))
                                    return true;

                                // process navigation keys ( ProcessdialogKey doesnt
                                // handle navigation keys very properly )
                                //
                                return this.ProcessNavigationKey((System.Windows.Forms.Keys)(int)msg.WParam, true);

                            // Backspace and the function keys are handled only while the form is
                            // active. Otherwise they reach break and pass through.
                            case (int)Keys.Back:
                            case (int)Keys.F1:
                            case (int)Keys.F2:
                            case (int)Keys.F3:
                            case (int)Keys.F4:
                            case (int)Keys.F5:
                            case (int)Keys.F6:
                            case (int)Keys.F7:
                            case (int)Keys.F8:
                            case (int)Keys.F9:
                            case (int)Keys.F10:
                            case (int)Keys.F11:
                            case (int)Keys.F12:

                                if (this.IsFormActiveInternal)
                                {
                                    modifierKeys = Control.ModifierKeys;

                                    if (this.TryProcessShortcut((int)msg.WParam, modifierKeys))
                                        return true;

                                    // F10 without modifiers toggles between the menu and the main form,
                                    // similarly to the Alt key.
                                    //
                                    if (!wasAltPending && 0 == (int)modifierKeys && (int)Keys.F10 == (int)msg.WParam)
                                    {
                                        // F10 with no modifiers and no pending Alt: with a visible
                                        // ribbon and key tips shown, the key-down is eaten and
                                        // hideKeyTipsOnF10KeyUp is set, so the key-up toggles
                                        // focus and hides the tips. With tips hidden, they are
                                        // shown now, unless a tool is being edited.
                                        if (this.HasRibbon && this.Ribbon.VisibleResolved)
                                        {
                                            if (this.AreKeyTipsShown)
                                            {
                                                // The key tips are hidden on the F10 key up. However we need
                                                // to eat the keydown and track that so the keyup can use it.
                                                //    
                                                this.hideKeyTipsOnF10KeyUp = true;
                                                return true;
                                            }
                                            else
                                            {
                                                // Don't show key tips while in tool editor.
                                                // 
                                                if (null != this.toolBeingEdited)
                                                    return true;

                                                // The flag is cleared so the matching key-up leaves
                                                // the newly shown tips in place. Focus is then
                                                // toggled immediately on this key-down.
                                                this.hideKeyTipsOnF10KeyUp = false;
                                                this.Ribbon.KeyTipManager.ShowKeyTips();
                                            }
                                        }

                                        // Without a visible ribbon, F10 only toggles focus to the
                                        // first menu item, and that result decides whether the key
                                        // is eaten.
                                        return this.ToggleFirstMenuItemFocus();
                                    }

                                    // Added context menu key support
                                    //
                                    if (!wasAltPending && Keys.Shift == modifierKeys && (int)Keys.F10 == (int)msg.WParam)
                                        this.contextMenuShiftF10KeyPending = true;

                                    // When ctrl+F1 key is pressed, toggle the minimized state of the
                                    // ribbon.
                                    // 
                                    if (modifierKeys == Keys.Control && (int)Keys.F1 == (int)msg.WParam && this.HasRibbon)
                                    {
                                        // Ctrl+F1 toggles the ribbon's minimized state and is
                                        // always eaten when a ribbon exists. Without a ribbon the
                                        // combination goes to ShouldKeyMessageBeEaten.
                                        this.Ribbon.IsMinimized = !this.Ribbon.IsMinimized;
                                        return true;
                                    }

                                    // Any other key in this group that was not handled above is
                                    // eaten or passed according to ShouldKeyMessageBeEaten.
                                    return this.ShouldKeyMessageBeEaten();
                                }

                                break;

                            default:
                                // Mnemonics are checked only while a tool has capture, a popup is
                                // open or key tips are shown, no tool is being edited, and the
                                // key-down produced at least one character.
                                if (this.IsFormActiveInternal)
                                {
                                    // Process the mnemonics while a tool has capture, a popup is open
                                    // or key tips are shown, so that for example the mnemonic of another
                                    // menu takes us straight over to that menu.
                                    //
                                    Keys modifierKeysLocal;
                                    if ((null != this.ToolOwnerWithCapture ||
                                        null != this.CurrentPopupControl ||
                                        this.AreKeyTipsShown) &&
                                        null == this.ToolBeingEdited &&
                                        null != this.currentKeyDownInfo && this.currentKeyDownInfo.Characters.Length > 0)
                                    {
                                        // If key tips are being shown, then process the mnemonics for the key tips and
                                        // eat them.
                                        // 
                                        if (this.AreKeyTipsShown)
                                        {
                                            // If the key tip was processed as part of pending show, don't process it again.
                                            // 
                                            int startIndex = 0;
                                            // Example: Characters is { 'a', 'b' } and 'a' was
                                            // already consumed by the pending show, so startIndex
                                            // is 1 and only 'b' reaches ProcessKey.
                                            if (processedAsRibbonKeyTip)
                                                startIndex++;

                                            for (int i = startIndex; i < this.currentKeyDownInfo.Characters.Length; i++)
                                            {
                                                char key = this.currentKeyDownInfo.Characters[i];
                                                this.Ribbon.KeyTipManager.ProcessKey(key);
                                            }

                                            // Eat the key since we are showing key tips in a modal manner.
                                            // 
                                            return true;
                                        }
                                        else
                                        {
                                            // Every character is tried even after one succeeds.
                                            // The key is eaten if any of them matched a mnemonic,
                                            // and otherwise falls through to shortcut processing.
                                            bool processed = false;

                                            // Since there could be more than one character in the key down info
                                            // (e.g. double byte with key dead input) process all the possible characters.
                                            //
                                            for (int i = 0; i < this.currentKeyDownInfo.Characters.Length; i++)
                                            {
                                                char key = this.currentKeyDownInfo.Characters[i];
                                                if (this.ProcessMnemonic(key))
                                                    processed = true;
                                            }

                                            if (processed)
                                                return true;
                                        }
                                    }

                                    // Modifiers are read again here, so shortcuts are matched
                                    // against the state current at this point, after the mnemonic
                                    // attempt.
                                    modifierKeysLocal = Control.ModifierKeys;
                                    if (this.TryProcessShortcut((int)msg.WParam, modifierKeysLocal))
                                        return true;

                                    // Eat up the key messages that we have been handling in WM_CHAR unless
                                    // we are processing Alt key. 
                                    //
                                    if (wasAltPending)
                                        return false;

                                    // The space key is processed as a navigation key only when no
                                    // modifier keys are pressed.
                                    //
                                    if (0 == (int)modifierKeysLocal)
                                    {
                                        // 32 is the space key's virtual key code. It counts as a
                                        // navigation key only with no modifiers held, and only
                                        // when ProcessNavigationKey reports it handled.
                                        if (32 == msg.WParam.ToInt32() && this.ProcessNavigationKey((System.Windows.Forms.Keys)(int)msg.WParam, true))
                                            return true;
                                    }

                                    // Added context menu key support
                                    //
                                    if (Keys.Shift == modifierKeysLocal && (int)Keys.F10 == (int)msg.WParam)
                                        this.contextMenuShiftF10KeyPending = true;
                                    else if (0 == (int)modifierKeysLocal && 0x5d == (int)msg.WParam)
                                    {
                                        // Apps key brings up context menu on Windows keyboards.
                                        //
                                        this.contextMenuShiftF10KeyPending = true;

                                        // Check for the source control of the currently visible popup
                                        // and if there is one, enter hotkey mode.
                                        // 
                                        if (this.PopupControls.Count > 0)
                                        {
                                            // Only the first entry of PopupControls is examined.
                                            // Hotkey mode is entered when its menu agent has a
                                            // source control.
                                            PopupToolAgentBase menuAgent = this.PopupControls[0].MenuAgent as PopupToolAgentBase;
                                            if (null != menuAgent && null != menuAgent.SourceControl)
                                                this.EnterHotkeyMode();
                                        }
                                    }
                                    else
                                        return this.ShouldKeyMessageBeEaten();
                                }
                                // Shift+F10 and the Apps key reach this point after setting
                                // contextMenuShiftF10KeyPending, so their key-down passes through.
                                // Every other key in the default branch has already returned
                                // through ShouldKeyMessageBeEaten.
                                break;
                        }
                        break;
                    }
                case NativeWindowMethods.WM_KEYUP:
                case NativeWindowMethods.WM_SYSKEYUP:
                    {
                        // Do not change focus on arrow keys, etc, on embedded editors (e.g. tool controls in the toolbar
                        // are represented using embedded editors).
                        // 
                        if (ToolbarsManagerUtilities.ContainsFocus(this.ActiveTool as Infragistics.Win.UltraWinToolbars.ControlContainerTool))
                            return false;

                        // An F10 key-up while key tips are shown is always eaten. Only when the
                        // matching key-down set hideKeyTipsOnF10KeyUp are menu focus toggled and
                        // the tips hidden.
                        if  ((int)Keys.F10 == (int)msg.WParam && this.AreKeyTipsShown)
                        {
                            if (this.hideKeyTipsOnF10KeyUp)
                            {
                                this.ToggleFirstMenuItemFocus();
                                this.Ribbon.KeyTipManager.HideKeyTips();
                            }

                            return true;
                        }

                        // Added context menu key support
                        //
                        if (this.contextMenuShiftF10KeyPending && (int)Keys.F10 == (int)msg.WParam)
                        {
                            // The flag set by a Shift+F10 or Apps key-down makes the next F10
                            // key-up be eaten once. An Apps key-up does not match F10, so the flag
                            // stays set until an F10 key-up or a mouse button press clears it.
                            this.contextMenuShiftF10KeyPending = false;
                            return true;
                        }

                        // altKeyPending is consumed here by any key-up. It still holds only if no
                        // other key-down came between the Alt press and this release.
                        if (this.altKeyPending)
                        {
                            // toggle in and out of hotkey mode
                            //
                            this.altKeyPending = false;

                            if ((int)Keys.Menu == msg.WParam.ToInt32())
                            {
                                // For Ribbon make Alt toggle key tips on and off.
                                // 
                                if (this.HasRibbon && this.Ribbon.VisibleResolved)
                                {
                                    if (this.AreKeyTipsShown)
                                    {
                                        // If any of the key tip or key tip popup hiding vetoes the hide
                                        // request, don't close the popups.
                                        // 
                                        if (this.Ribbon.KeyTipManager.TryHideKeyTips())
                                            this.Ribbon.CloseAllPopups();
                                    }
                                    else
                                    {
                                        // Don't show the key tips if the ribbon is currently active.
                                        //
                                        if (this.ObjectWithFocus != this.Ribbon)
                                        {
                                            // Don't show key tips while in tool editor.
                                            // 
                                            if (null != this.toolBeingEdited)
                                                return true;

                                            this.Ribbon.KeyTipManager.ShowKeyTips();
                                        }
                                    }

                                    // Menu focus toggles after either branch, including when
                                    // hiding the key tips was vetoed.
                                    this.ToggleFirstMenuItemFocus();

                                    return true;
                                }

                                // remainInHotkeyModeOnAltKeyUp, set by the Alt key-down, decides
                                // whether this release leaves hotkey mode and eats the key, or
                                // keeps hotkey mode and moves focus to the first menu item.
                                if (!this.remainInHotkeyModeOnAltKeyUp)
                                {
                                    this.ExitHotkeyMode(false);
                                    return true;
                                }
                                else
                                {
                                    if (null != ActiveTool)
                                        ActiveTool.HideToolTip();

                                    // Let the form's own main menu be toggled via the alt key.
                                    // 
                                    Form form = this.DockWithinContainer as Form;

                                    if (form != null)
                                    {
                                        // A form with its own MainMenu or MainMenuStrip gets the
                                        // Alt key-up passed through via break, so its native menu
                                        // can respond instead.
                                        if (form.Menu != null || form.MainMenuStrip != null)
                                            break;
                                    }

                                    return this.ToggleFirstMenuItemFocus();
                                }
                            }
                        }

                        switch (msg.WParam.ToInt32())
                        {
                            // Ctrl key-up moves a floating toolbar being dragged, which pairs with
                            // the key-down branch that handles docked toolbars.
                            case (int)Keys.ControlKey:
                                // If we are currently dragging a floating toolbar
                                // then move it to the newly released position.
                                //
                                if (null != this.toolbarBeingDragged && this.toolbarBeingDragged.DockedPosition == DockedPosition.Floating)
                                    this.OnDragToolbarMove();
                                break;
                        }


                        break;
                    }
                // Wheel handling is skipped while a tool edit, toolbar drag, tool resize or tool
                // drag is in progress, or while the form is inactive.
                case NativeWindowMethods.WM_MOUSEWHEEL:
                    // Scroll the gallery under the mouse in a popup, or switch the
                    // selected ribbon tab when the mouse is over the ribbon.
                    // 
                    if (null == this.ToolBeingEdited && null == this.ToolbarBeingDragged &&
                        null == this.ToolBeingResized &&
                        null == this.ToolBeingDragged &&
                        this.IsFormActiveInternal)
                    {
                        // WM_MOUSEWHEEL carries screen coordinates in LParam, so the point is
                        // converted with PointToClient before each hit test below.
                        Point point = ToolbarsManagerUtilities.PointFromLParam(msg.LParam);
                        // The high word of WParam carries the signed wheel delta; reading the
                        // shifted word as a 16-bit signed value keeps the sign on both 32- and
                        // 64-bit processes, so a wheel pulled toward the user gives a negative delta.
                        int delta = (short)(msg.WParam.ToInt64() >> 16);

                        // A gallery group area under the cursor in the open popup is scrolled by
                        // the negated delta, and the wheel message is eaten. Example: one notch
                        // toward the user gives delta -120, so Scroll receives 120.
                        if (null != this.CurrentPopupControl && ((Control)this.CurrentPopupControl).IsHandleCreated)
                        {
                            Point pointClientCoords = ((Control)this.CurrentPopupControl).PointToClient(point);
                            UIElement popupElem = this.CurrentPopupControl.ControlElement;
                            UIElement hitTestElem = null != popupElem ? popupElem.ElementFromPoint(pointClientCoords) : null;

                            if (null != hitTestElem)
                            {
                                PopupGalleryGroupAreaUIElement grpAreaElem = (PopupGalleryGroupAreaUIElement)hitTestElem.GetAncestor(typeof(PopupGalleryGroupAreaUIElement));
                                if (null != grpAreaElem)
                                {
                                    grpAreaElem.Scroll(-delta);
                                    return true;
                                }
                            }
                        }

                        // While any popup is open, the ribbon tab switching below is skipped and
                        // the message passes through.
                        if (null != this.CurrentPopupControl)
                            break;

                        // Tabs change only for a visible, non-minimized ribbon with more than one
                        // visible tab and a selected tab, and only while no object holds toolbar
                        // focus.
                        if (this.HasRibbon &&
                            this.Ribbon.VisibleResolved &&
                            !this.Ribbon.IsMinimized &&
                            this.Ribbon.Tabs.VisibleTabsCount > 1 &&
                            null != this.Ribbon.SelectedTab &&
                            null == this.ObjectWithFocus)
                        {
                            Control ribbonWnd = this.Ribbon.RibbonContainer;
                            if (ribbonWnd is IUltraControlElement && ribbonWnd.IsHandleCreated)
                            {
                                Point pointClientCoords = ribbonWnd.PointToClient(point);
                                UIElement bottomElem = ((IUltraControlElement)ribbonWnd).MainUIElement;
                                UIElement hitTestElem = null != bottomElem ? bottomElem.ElementFromPoint(pointClientCoords) : null;

                                if (null != hitTestElem && null != hitTestElem.GetAncestor(typeof(Infragistics.Win.UltraWinToolbars.RibbonAreaUIElement)))
                                {
                                    // The sign of -delta / MouseWheelScrollDelta picks the
                                    // direction. With 120 per notch, delta 120 gives -1 and
                                    // selects the previous visible tab, while delta -120 gives 1
                                    // and selects the next. Deltas smaller than one notch divide
                                    // to 0 and take the next-tab branch.
                                    Infragistics.Win.UltraWinTabs.ITabItem tab = -delta / SystemInformation.MouseWheelScrollDelta < 0 ? this.Ribbon.TabManager.GetPreviousVisibleTabItem(this.Ribbon.SelectedTab, false) : this.Ribbon.TabManager.GetNextVisibleTabItem(this.Ribbon.SelectedTab, false);
                                    // DesignerAddTab is never selected this way. The message is
                                    // eaten whenever the cursor is over the ribbon area, even if
                                    // no tab changes.
                                    if (tab is RibbonTab && tab != this.Ribbon.DesignerAddTab)
                                        this.Ribbon.SelectedTab = (RibbonTab)tab;

                                    return true;
                                }
                            }
                        }
                    }

                    break;

                // A context menu message is eaten while the first popup's menu agent exists and
                // has no source control. It passes when no popup is open or the agent has a source
                // control.
                case NativeWindowMethods.WM_CONTEXTMENU:
                    if (this.PopupControls.Count > 0)
                    {
                        PopupToolAgentBase menuAgent = this.PopupControls[0].MenuAgent as PopupToolAgentBase;
                        if (null != menuAgent && null == menuAgent.SourceControl)
                            return true;
                    }
                    break;
            }

            return false;
        }

        #endregion // Pre-Filter Message

        #region InstallHook
        /// <summary>
        /// Hooks only when the dock container is a Form. Any exception from installing is swallowed
        /// and reported as false, so callers never see it.
        /// </summary>
        private bool InstallHook()
        {
            if (!(this.dockWithinContainer is Form))
                return false;

            try
            {
                this.InstallHookUnsafe();
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion //InstallHook

        #region RemoveHook
        /// <summary>
        /// Swallows every exception, so HookProc and the thread-exit handler can call it without
        /// guarding.
        /// </summary>
        private void RemoveHook()
        {
            try
            {
                this.RemoveHookUnsafe();
            }
            catch
            {
            }
        }
        #endregion RemoveHook

        #region UnsafeMethods

        #region InstallHookUnsafe
        /// <summary>
        /// Runs under HookSyncObject. It removes any previous hook first, so at most one hook
        /// handle is held per manager. hookCallBack keeps the delegate referenced by this object
        /// for as long as native code may call it.
        /// </summary>
        private void InstallHookUnsafe()
        {
            System.Threading.Monitor.Enter(HookSyncObject);

            try
            {
                if (this.hookHandle != IntPtr.Zero)
                    this.RemoveHookUnsafe();

                if (null == this.hookCallBack)
                    this.hookCallBack = new NativeWindowMethods.HookProc(HookProc);

                // Paired with the unsubscribe in RemoveHookUnsafe. Because an existing hook is
                // removed before this line, a reinstall does not add a second subscription.
                System.Windows.Forms.Application.ThreadExit += new EventHandler(OnApplicationThreadExit);

                // A zero module handle and the current thread id limit the WH_CALLWNDPROC hook to
                // window procedure calls on this thread.
                this.hookHandle = NativeWindowMethods.SetWindowsHookExApi
                    (NativeWindowMethods.WH_CALLWNDPROC,
                    hookCallBack, IntPtr.Zero,
                    NativeWindowMethods.GetCurrentThreadIdApi());
            }
            finally
            {
                System.Threading.Monitor.Exit(HookSyncObject);
            }
        }
        #endregion InstallHookUnsafe

        #region RemoveHookUnsafe
        /// <summary>
        /// Does nothing when no hook is installed. Otherwise it unsubscribes ThreadExit, unhooks,
        /// and zeroes hookHandle so later removals and InstallHookUnsafe see no hook.
        /// </summary>
        private void RemoveHookUnsafe()
        {
            System.Threading.Monitor.Enter(HookSyncObject);

            try
            {
                if (this.hookHandle == IntPtr.Zero)
                    return;

                System.Windows.Forms.Application.ThreadExit -= new EventHandler(OnApplicationThreadExit);

                NativeWindowMethods.UnhookWindowsHookExApi(this.hookHandle);

                this.hookHandle = IntPtr.Zero;
            }
            finally
            {
                System.Threading.Monitor.Exit(HookSyncObject);
            }

        }


        #endregion RemoveHookUnsafe

        #endregion UnsafeMethods

        #region Hook Proc
        /// <summary>
        /// Called before each window procedure call on the thread. lParam points to a CWPSTRUCT,
        /// which is copied into a managed struct to read the message, wparam and hwnd.
        /// </summary>
        private IntPtr HookProc(int ncode, IntPtr wParam, IntPtr lParam)
        {
            NativeWindowMethods.CWPSTRUCT cwp = ((NativeWindowMethods.CWPSTRUCT)System.Runtime.InteropServices.Marshal.PtrToStructure(lParam, typeof(NativeWindowMethods.CWPSTRUCT)));

            int message = cwp.message;
            switch (message)
            {
                case NativeWindowMethods.WM_NCCALCSIZE:
                    {
                        // WM_NCCALCSIZE with a zero wParam carries a plain RECT rather than
                        // NCCALCSIZE_PARAMS. Only that form, sent to this manager's docking form,
                        // is acted on.
                        if (IntPtr.Zero == cwp.wparam)
                        {
                            Form form = ToolbarsManagerUtilities.ControlFromHandle(cwp.hwnd) as Form;
                            if (null != form && form == this.dockWithinContainer)
                            {
                                if (this.FormDisplayStyleResolved != FormDisplayStyle.Standard)
                                {
                                    this.CheckIfFormSubclasserNeeded();

                                    // Use BeginInvoke instead of doing the task right here because the form
                                    // may not have completed processing of this message and
                                    // FormBorderStyle may not have the updated value yet.
                                    // 
                                    this.dockWithinContainer.BeginInvoke( 
                                        new SynchronizeFormDisplayStyleDelegate( this.SynchronizeFormBorderStyle ), new object[] { false } );
                                }

                                // The next hook is called before RemoveHook while hookHandle is
                                // still valid. The hook is then removed after the first matching
                                // message, whatever the display style.
                                IntPtr ret = NativeWindowMethods.CallNextHookExApi(hookHandle, ncode, wParam, lParam);
                                this.RemoveHook();
                                return ret;
                            }
                        }
                        break;
                    }
            }

            // Every other message is passed down the hook chain unchanged, and its result is
            // returned.
            return NativeWindowMethods.CallNextHookExApi(hookHandle, ncode, wParam, lParam);
        }
        #endregion //Hook Proc

        #region OnApplicationThreadExit


        /// <summary>
        /// Removes the hook when the UI thread exits, so a hook installed by InstallHookUnsafe is
        /// released even if nothing else removes it.
        /// </summary>
        private void OnApplicationThreadExit(object sender, EventArgs e)
        {
            this.RemoveHook();
        }


        #endregion // OnApplicationThreadExit

        #endregion IMessageFilter Members

        #endregion // Private Methods

        #region Literals

        /// <summary>
        /// Each literal property fetches its resource string on every access, with no caching here,
        /// so the text follows the current resource lookup.
        /// </summary>
        internal static string AddRemoveButtonsLiteral
        {
            get { return Infragistics.Shared.SR.GetString("AddRemoveButtons"); }
        }

        internal static string ResetToolbarLiteral
        {
            get { return Infragistics.Shared.SR.GetString("ResetToolbar"); }
        }

        internal static string CustomizeLiteral
        {
            get { return Infragistics.Shared.SR.GetString("Customize"); }
        }

        internal static string LockToolbarsLiteral
        {
            get { return Infragistics.Shared.SR.GetString("LockToolbars"); }
        }

        internal static string AddToQatLiteral
        {
            get { return Infragistics.Shared.SR.GetString("AddToQuickAccessToolbar"); }
        }

        internal static string AddGalleryToQatLiteral
        {
            get { return Infragistics.Shared.SR.GetString("AddGalleryToQuickAccessToolbar"); }
        }

        internal static string RemoveFromQatLiteral
        {
            get { return Infragistics.Shared.SR.GetString("RemoveFromQuickAccessToolbar"); }
        }

        internal static string QatAboveRibbonLiteral
        {
            get { return Infragistics.Shared.SR.GetString("QuickAccessToolbarAboveRibbon"); }
        }

        internal static string QatBelowRibbonLiteral
        {
            get { return Infragistics.Shared.SR.GetString("QuickAccessToolbarBelowRibbon"); }
        }

        internal static string CustomizeQatAboveRibbonLiteral
        {
            get { return Infragistics.Shared.SR.GetString("QuickAccessToolbarAboveRibbonCustomize"); }
        }

        internal static string CustomizeQatBelowRibbonLiteral
        {
            get { return Infragistics.Shared.SR.GetString("QuickAccessToolbarBelowRibbonCustomize"); }
        }

        internal static string MinimizeRibbonLiteral
        {
            get { return Infragistics.Shared.SR.GetString("MinimizeRibbon"); }
        }

        #endregion // Literals

        #region MouseHookEventArgs

        /// <summary>
        /// Carries one mouse hook notification. All values are fixed at construction except
        /// EatMessage, which handlers can set and the code that raised the event can read back.
        /// </summary>
        internal sealed class MouseHookEventArgs : System.EventArgs
        {


            private int hookCode;
            private int messageId;
            private System.Drawing.Point point;
            private IntPtr hwnd;
            /// <summary>
            /// Defaults to false, so a message is passed through unless a handler sets EatMessage.
            /// </summary>
            private bool eatMessage;

            public MouseHookEventArgs(int hookCode, 
                int messageId, 
                System.Drawing.Point point, 
                IntPtr hwnd)
            {
                this.hookCode = hookCode;
                this.messageId = messageId;
                this.point = point;
                this.hwnd = hwnd;
            }

            public System.Drawing.Point Point { get { return this.point; } }
            public IntPtr Hwnd { get { return this.hwnd; } }
            public int HookCode { get { return this.hookCode; } }
            public int MessageId { get { return this.messageId; } }
            public bool EatMessage { get { return this.eatMessage; } set { this.eatMessage = value; } }
        }

        #endregion // MouseHookEventArgs

        #region SaveSettings

        /// <summary>
        /// Loads the previously saved settings and other state information stored in the user's configuration file based on <see cref="Infragistics.Win.SaveSettingsFormat"/>.
        /// </summary>
        /// <seealso cref="SaveSettings"/> <seealso cref="SettingsKey"/> <seealso cref="Infragistics.Win.SaveSettingsFormat"/>
        public void LoadComponentSettings()
        {
            // Tries the configured format first and falls back to the other format once;
            // firstFormatTried and loadAfterLoadFailed stop the two gotos from looping. Example:
            // starting with Xml, a failure jumps to Binary, which sets firstFormatTried; if Binary
            // also fails, loadAfterLoadFailed is already true, so it breaks.
            bool loaded = false;
            bool firstFormatTried = false;
            bool loadAfterLoadFailed = false;

            switch (this.saveSettingsFormat)
            {
                case SaveSettingsFormat.Binary:
                    {
                        firstFormatTried = true;
                        byte[] buf = this.Settings.BinaryData;
                        // Null or empty binary data skips the load attempt and goes straight to
                        // the fallback.
                        if (null != buf && buf.Length > 0)
                        {
                            using (System.IO.MemoryStream strm = new System.IO.MemoryStream())
                            {
                                strm.Write(buf, 0, buf.Length);
                                strm.Position = 0;
                                // Load exceptions are swallowed, so corrupt stored data only
                                // leaves loaded false and triggers the fallback format.
                                try
                                {
                                    this.LoadFromBinary(strm);
                                    loaded = true;
                                }
                                catch
                                {
                                }
                            }
                        }

                        if (loaded || loadAfterLoadFailed)
                            break;

                        goto case SaveSettingsFormat.Xml;
                    }
                case SaveSettingsFormat.Xml:
                    {
                        loadAfterLoadFailed = true;
                        string str = this.Settings.XmlData;
                        if (null != str && str.Length > 0)
                        {
                            using (System.IO.MemoryStream strm = new System.IO.MemoryStream())
                            {
                                // The writer is flushed rather than disposed, which leaves strm
                                // open. Position is rewound so LoadFromXml reads from the start.
                                System.IO.StreamWriter writer = new System.IO.StreamWriter(strm);
                                writer.Write(str);
                                writer.Flush();
                                strm.Position = 0;
                                try
                                {
                                    this.LoadFromXml(strm);
                                    loaded = true;
                                }
                                catch
                                { 
                                }
                            }
                        }

                        // A failed Xml load falls back to Binary only when Xml was the first
                        // format tried.
                        if (!loaded && !firstFormatTried)
                            goto case SaveSettingsFormat.Binary;

                        break;
                    }
            }
        }

		
        /// <summary>
        /// Resets the saved settings stored in the user's configuration file.
        /// </summary>
        public void ResetComponentSettings()
        {
            this.Settings.Reset();
        }


        /// <summary>
        /// Persists the specified settings and other state information based on <see cref="Infragistics.Win.SaveSettingsFormat"/> 
        /// to the user's configuration file.
        /// </summary>
        /// <seealso cref="SaveSettings"/> <seealso cref="Infragistics.Win.SaveSettingsFormat"/>
        public void SaveComponentSettings()
        {
            // Serializes into a memory stream in the configured format, copies the result into the
            // settings object and saves it. Formats other than Binary and Xml save nothing.
            using (System.IO.MemoryStream strm = new System.IO.MemoryStream())
            {
                switch (this.saveSettingsFormat)
                {
                    case SaveSettingsFormat.Binary:
                        {
                            this.SaveAsBinary(strm, true);
                            strm.Position = 0;
                            // The buffer is sized to the whole stream and read back from position
                            // 0, so BinaryData holds exactly the serialized bytes.
                            byte[] buf = new byte[strm.Length];
                            strm.Read(buf, 0, (int)strm.Length);
                            this.Settings.BinaryData = buf;
                            this.Settings.Save();
                            break;
                        }
                    case SaveSettingsFormat.Xml:
                        {
                            this.SaveAsXml(strm, true);
                            strm.Position = 0;
                            // The reader starts at the rewound position, so ReadToEnd returns the
                            // complete serialized XML text.
                            System.IO.StreamReader reader = new System.IO.StreamReader(strm);
                            this.Settings.XmlData = reader.ReadToEnd();
                            this.Settings.Save();
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Returns or sets a value indicating whether the settings are saved to the application configuration file.
        /// </summary>
        /// <seealso cref="SettingsKey"/> 
        /// <seealso cref="LoadComponentSettings()"/> <seealso cref="SaveComponentSettings()"/> 
        /// <seealso cref="ResetComponentSettings()"/>
        [DefaultValue(false)]
        [LocalizedDescription("LD_UltraToolbarsManager_P_SaveSettings")]
        [LocalizedCategory("LC_Serialization")]
        public bool SaveSettings
        {
            // Only stores the flag; nothing in these accessors loads or saves settings.
            get { return this.saveSettings; }
            set { this.saveSettings = value; }
        }

        /// <summary>
        /// Returns or sets the settings key under which to save the settings.
        /// </summary>
        /// <seealso cref="SaveSettings"/>
        /// <seealso cref="LoadComponentSettings()"/> <seealso cref="SaveComponentSettings()"/> 
        /// <seealso cref="ResetComponentSettings()"/>
        [LocalizedDescription("LD_UltraToolbarsManager_P_SettingsKey")]
        [LocalizedCategory("LC_Serialization")]
        public string SettingsKey
        {
            // Only stores the key; it is not validated and does not trigger a load here.
            get { return this.settingsKey; }
            set { this.settingsKey = value; }
        }

        #endregion // SaveSettings

        #region IValidatorClient Members

        bool Infragistics.Win.IValidatorClient.IsValidatorSupported
        {
            // Always reports support, regardless of state.
            get { return true; }
        }

        #endregion

        #region EditorOwner class

        private partial class EditorOwner : EmbeddableEditorOwnerBase
        {
            /// <summary>
            /// Set once by the constructor. Every override forwards to this manager, so an
            /// EditorOwner is only meaningful with a non-null manager.
            /// </summary>
            private UltraToolbarsManager toolbarsManager = null;

            internal EditorOwner(UltraToolbarsManager toolbarsManager)
            {
                this.toolbarsManager = toolbarsManager;
            }

            public override void AccessibilityNotifyClients(object ownerContext,
                System.Windows.Forms.AccessibleEvents eventId)
            {
                // Accessibility notifications ignore ownerContext and are raised through the
                // manager with only the event id.
                this.toolbarsManager.NotifyAccessibilityClients(eventId);
            }

            public override bool DesignMode
            {
                get
                {
                    // Design mode is taken from the manager, so editors match its state.
                    return toolbarsManager.DesignMode;
                }
            }

            /// <summary>
            /// When ownerContext resolves to a tool, the tool's DrawAsActive flag becomes True or
            /// False. Otherwise the base class answer is used.
            /// </summary>
            public override Infragistics.Win.DefaultableBoolean DrawAsActive(object ownerContext)
            {
                ToolBase tool = this.GetTool(ownerContext);

                if (tool != null)
                {
                    if (tool.DrawAsActive)
                        return Infragistics.Win.DefaultableBoolean.True;
                    else
                        return Infragistics.Win.DefaultableBoolean.False;
                }

                return base.DrawAsActive(ownerContext);
            }
        }

        #endregion // EditorOwner class
    }
}
