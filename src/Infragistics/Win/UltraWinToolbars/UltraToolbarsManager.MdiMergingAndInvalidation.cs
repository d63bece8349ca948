/*
 * Merges the toolbars, tools, ribbon, mini toolbar and navigation toolbar of the active MDI
 * child's manager into this parent manager, and also builds the form's system menu image,
 * invalidates toolbars and non-client areas, and loads a saved layout from a stream. Activation
 * flows through InternalSetActiveMdiChildManager, which unhooks the previous child, picks the new
 * one and then calls MergeMdiChild. MergeMdiChild runs the root-tool merge before the toolbar,
 * toolbar-tool and menu-tool merges. Shared state includes activeMdiChildManager,
 * isActiveMdiChildManagerChanging, hasBeenMergedAtLeastOnce and newMdiChildInitializing.
 */
namespace Infragistics.Win.UltraWinToolbars
{
    using System;
    using Infragistics.Win.UltraWinToolbars;

    public partial class UltraToolbarsManager : Infragistics.Win.UltraComponentControlManagerBase, Infragistics.Shared.IUltraLicensedComponent, System.ComponentModel.ISupportInitialize, IToolsCollectionOwner, System.ComponentModel.IExtenderProvider, System.Windows.Forms.IMessageFilter, Infragistics.Win.IImageListProvider, Infragistics.Win.IPopupItemProvider, IToolbarsManager, Infragistics.Shared.Serialization.ICodeDomSerializableEX, Infragistics.Shared.Serialization.ICodeDomSerializable, Infragistics.Win.IValidatorClient, System.Configuration.IPersistComponentSettings
    {
        /// <summary>
        /// Rebuilds the system menu image from the form icon at the toolbar's image size, then
        /// creates a SystemMenuTool unless the existing one already wraps the same toolbar and menu
        /// handle. The image and stream are passed by ref, so the caller's fields are released here
        /// and replaced with the new objects.
        /// </summary>
        private void InitializeSystemMenu(System.IntPtr hMenu, System.Windows.Forms.Form form, ref SystemMenuTool systemMenu, ref System.Drawing.Image systemMenuImage, ref System.IO.Stream systemMenuImageStream, UltraToolbarBase systemMenuToolbar, SystemMenuSource menuSource)
        {
            System.Drawing.Icon icon;
            bool scaledFromIcon;
            System.Drawing.Icon smallIcon;
            // Any previous image is disposed before a new one is built, so the caller never keeps
            // two images for one menu.
            if (systemMenuImage != null)
            {
                systemMenuImage.Dispose();
                systemMenuImage = null;
            }
            // The stream is kept beside the image because Image.FromStream needs its stream to
            // stay open for the image's lifetime; the two are released together.
            if (systemMenuImageStream != null)
            {
                systemMenuImageStream.Close();
                systemMenuImageStream = null;
            }
            // Without a toolbar there is nowhere to show the menu; the old image and stream are
            // already released and the menu reference is left as it was.
            if (systemMenuToolbar == null)
            {
                return;
            }

            System.Drawing.Size sizeResolved;
            if ((icon = form.Icon) != null)
            {
                UltraToolbarBase left = systemMenuToolbar;
                if (left != null)
                {
                    // The target size follows whether the toolbar shows large or small images.
                    sizeResolved = left.UseLargeImagesResolved ? this.ImageSizeLarge : this.ImageSizeSmall;
                }
                else
                {
                    sizeResolved = this.ImageSizeToolbarResolved;
                }
                try
                {
                    // True means the original icon will be saved and reloaded below; it turns
                    // false only when a differently sized bitmap has been obtained.
                    scaledFromIcon = true;
                    if (icon.Size != sizeResolved)
                    {
                        try
                        {
                            // The Icon(Icon, Size) constructor chooses the closest image the icon
                            // holds. If that image has the same size as the original, nothing was
                            // gained, so scaledFromIcon stays true and the full icon path runs
                            // instead.
                            System.Drawing.Icon scaledIcon = new System.Drawing.Icon(icon, sizeResolved);
                            if (scaledIcon.Size != icon.Size)
                            {
                                systemMenuImage = scaledIcon.ToBitmap();
                                scaledFromIcon = false;
                            }
                            // This is a reference comparison; the instance made by the constructor
                            // is disposed once its bitmap has been copied.
                            if (scaledIcon != icon)
                            {
                                scaledIcon.Dispose();
                            }
                        }
                        catch
                        {
                        }
                    }
                    // Saving the whole icon into memory and loading it through Image.FromStream
                    // keeps the icon's own image data rather than the ToBitmap result.
                    if (scaledFromIcon)
                    {
                        systemMenuImageStream = new System.IO.MemoryStream();
                        icon.Save(systemMenuImageStream);
                        // Save leaves the position at the end of the stream, so it is rewound
                        // before reading.
                        systemMenuImageStream.Position = 0L;
                        try
                        {
                            systemMenuImage = System.Drawing.Image.FromStream(systemMenuImageStream);
                        }
                        catch
                        {
                            // If the stream cannot be decoded, the stream is dropped and a bitmap
                            // is used instead. Icons wider than 16 pixels are first reduced to 16
                            // by 16; if that fails or the icon is already 16 wide or less, the
                            // original icon is converted.
                            systemMenuImageStream.Close();
                            systemMenuImageStream = null;
                            smallIcon = null;
                            if (icon.Size.Width > 0x10)
                            {
                                try
                                {
                                    smallIcon = new System.Drawing.Icon(icon, new System.Drawing.Size(0x10, 0x10));
                                }
                                catch
                                {
                                }
                            }
                            if (smallIcon != null)
                            {
                                systemMenuImage = smallIcon.ToBitmap();
                                smallIcon.Dispose();
                            }
                            else
                            {
                                systemMenuImage = icon.ToBitmap();
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            // The try/finally makes sure the image is applied and the elements are dirtied even on
            // the early return for an unchanged menu.
            try
            {
                // Reuses the existing tool when it belongs to the same toolbar and wraps the same
                // menu handle, so only its image is refreshed.
                if (systemMenu != null && systemMenu.OwnerInternal == systemMenuToolbar && systemMenu.Handle == hMenu)
                {
                    return;
                }

                systemMenu = new SystemMenuTool(systemMenuToolbar, hMenu, menuSource);
                systemMenu.PopuplateMenu(false);
            }
            finally
            {
                if (systemMenu != null)
                {
                    if (systemMenuImage != null)
                    {
                        systemMenu.SharedProps.AppearancesSmall.Appearance.Image = systemMenuImage;
                    }
                    else
                    {
                        // A menu without a usable icon image gets the cached default form bitmap.
                        systemMenu.SharedProps.AppearancesSmall.Appearance.Image = this.GetCachedBitmap(CachedBitmapIndex.DefaultForm);
                    }
                }
                // Runs on every path that gets past the null-toolbar check.
                this.DirtyChildElements();
            }
        }

        /// <summary>
        /// SystemEvents.UserPreferenceChanged is a static event, so this instance stays referenced
        /// by it until the same delegate, kept in userPreferenceChangedHandler, is removed.
        /// </summary>
        private void InitUserPreferenceChanged()
        {
            this.userPreferenceChangedHandler = new Microsoft.Win32.UserPreferenceChangedEventHandler(this.OnUserPreferenceChanged);
            Microsoft.Win32.SystemEvents.UserPreferenceChanged += userPreferenceChangedHandler;
        }

        /// <summary>
        /// Passes false for remergeIfUnchanged, so activating the same child manager again does not
        /// repeat the merge.
        /// </summary>
        private void InternalSetActiveMdiChildManager(UltraToolbarsManager newActiveMdiChildManager, bool calledFromMdiChildActivate)
        {
            this.InternalSetActiveMdiChildManager(newActiveMdiChildManager, calledFromMdiChildActivate, false);
        }

        /// <summary>
        /// Unmerges the current child manager and merges the new one. When
        /// calledFromMdiChildActivate is true, the new child is taken from the form's
        /// ActiveMdiChild and the argument is ignored; otherwise the argument is used as given.
        /// remergeIfUnchanged forces a merge even when the child manager did not change.
        /// </summary>
        private void InternalSetActiveMdiChildManager(UltraToolbarsManager newActiveMdiChildManager, bool calledFromMdiChildActivate, bool remergeIfUnchanged)
        {
            UltraToolbarsManager activeMdiChildManagerOld = this.activeMdiChildManager;
            bool elementsChanged = false;
            // The flag is set at the start and put back in the finally block when no child manager
            // was active before or after, so a call that merged nothing does not count.
            bool hasBeenMergedAtLeastOnceOld = this.hasBeenMergedAtLeastOnce;
            this.hasBeenMergedAtLeastOnce = true;
            System.Windows.Forms.Form form = this.FindForm();
            System.Windows.Forms.Form activeMdiChildForm = null;
            if ((form != null) && form.IsMdiContainer)
            {
                activeMdiChildForm = form.ActiveMdiChild;
                // If activation arrives before form-load processing, that processing is run first
                // so the merge starts from a loaded parent.
                if (!this.formLoadProcessingDone)
                {
                    this.OnFormLoad(form, EventArgs.Empty);
                }
            }
            // The previous value is restored in finally instead of false, so a nested call does
            // not clear the flag while an outer call is still running.
            bool wasActiveMdiChildManagerChanging = this.isActiveMdiChildManagerChanging;
            try
            {
                this.isActiveMdiChildManagerChanging = true;
                // Edit mode, popups, the active tool and mouse capture are all cleared because the
                // tools they refer to are about to be unmerged or replaced.
                this.ForceExitEditMode();
                this.PopupManager.CloseAllPopups();
                this.InternalSetActiveTool(null, false, true);
                this.toolOwnerWithCapture = null;
                if (this.activeMdiChildManager != null)
                {
                    // An explicit call always unmerges the old child. During activation, the old
                    // child is unmerged only when this manager's mdiMergeable field is set;
                    // otherwise it stays linked and may be found unchanged below.
                    if (!calledFromMdiChildActivate || this.mdiMergeable)
                    {
                        this.DisconnectMergedTools();
                        System.Windows.Forms.Form oldChildForm = this.activeMdiChildManager.FindForm();
                        if (oldChildForm != null)
                        {
                            oldChildForm.ResumeLayout(true);
                        }
                        if (this.activeMdiChildManager.MdiParentManagerInternal == this)
                        {
                            // The parent link is cleared only if it still points at this manager,
                            // so a child already moved to another parent is left alone.
                            this.activeMdiChildManager.InternalSetMdiParentManager(null);
                        }
                        // When either side is not mergeable, the old child's own floating windows
                        // are shown again; the argument is true when this form is missing or is
                        // not an MDI container.
                        if ((!this.MdiMergeable || !this.activeMdiChildManager.MdiMergeable))
                        {
                            this.activeMdiChildManager.ShowFloatingWindows((form == null) || !form.IsMdiContainer);
                        }
                        if (this.activeMdiChildManager.DockWithinContainer != null)
                        {
                            this.activeMdiChildManager.DirtyAllElements();
                        }
                        this.activeMdiChildManager = null;
                        elementsChanged = true;
                    }
                }
                // An explicit call takes the given manager as the new child, which may be null.
                if (!calledFromMdiChildActivate)
                {
                    this.activeMdiChildManager = newActiveMdiChildManager;
                }
                else if (activeMdiChildForm != null)
                {
                    // During activation, the active child form's manager is used only when both
                    // this manager and that child resolve as mergeable; otherwise no child manager
                    // is set.
                    if (this.MdiMergeableResolved)
                    {
                        this.activeMdiChildManager = UltraToolbarsManager.FromForm(activeMdiChildForm);
                        if ((this.activeMdiChildManager != null) && !this.activeMdiChildManager.MdiMergeableResolved)
                        {
                            this.activeMdiChildManager = null;
                        }
                    }
                }
                else
                {
                    // No active child form: non-managed tracking is cleared, menus are restored
                    // and the system menu toolbar is redrawn. The finally block still runs after
                    // this return.
                    this.SetNonManagedActiveMdiChildForm(null);
                    this.RestoreMenus();
                    UltraToolbarBase systemMenuToolbar = this.SystemMenuToolbar;
                    UIElement mainUIElement = (systemMenuToolbar != null) ? systemMenuToolbar.UIElement : null;
                    if (mainUIElement != null)
                    {
                        mainUIElement.DirtyChildElements(true);
                    }
                    return;
                }
                if (this.activeMdiChildManager == null)
                {
                    // A child form without a usable manager is tracked as a non-managed form and
                    // nothing is merged.
                    this.SetNonManagedActiveMdiChildForm(activeMdiChildForm);
                    this.CheckMdiChildWindowState();
                    return;
                }
                // During activation, a child whose MdiMergeable is false is also tracked as a
                // non-managed form; otherwise its events are hooked. In both cases the merge below
                // still goes ahead.
                if (calledFromMdiChildActivate && !this.activeMdiChildManager.MdiMergeable)
                {
                    this.SetNonManagedActiveMdiChildForm(activeMdiChildForm);
                }
                else
                {
                    this.HookActiveMdiChildEvents(activeMdiChildForm);
                }
                // An unchanged child manager only needs its window state checked, unless
                // remergeIfUnchanged asks for a fresh merge.
                if ((this.activeMdiChildManager == activeMdiChildManagerOld) && !remergeIfUnchanged)
                {
                    this.CheckMdiChildWindowState();
                    return;
                }
                // The child's parent link is set before merging so the merge sees this manager as
                // its parent.
                this.activeMdiChildManager.InternalSetMdiParentManager(this);
                this.CheckMdiChildWindowState();
                this.MergeMdiChild(this.activeMdiChildManager);
                // During activation, the child's floating windows are shown only when one side is
                // not mergeable; an explicit call always passes false.
                if (calledFromMdiChildActivate)
                {
                    if (!this.MdiMergeable || !this.activeMdiChildManager.MdiMergeable)
                    {
                        this.activeMdiChildManager.ShowFloatingWindows(true);
                    }
                }
                else
                {
                    this.activeMdiChildManager.ShowFloatingWindows(false);
                }
                this.activeMdiChildManager.DirtyChildElements(false);
                // Any of this manager's visible floating toolbars that has no floating window
                // after the merge is added back to a dock area.
                foreach (UltraToolbar toolbar in this.Toolbars)
                {
                    if (toolbar.VisibleResolved && (toolbar.DockedPosition == DockedPosition.Floating) && (this.GetFloatingWindow(toolbar) == null))
                    {
                        this.AddToolbarToDockArea(toolbar);
                    }
                }
                elementsChanged = true;
            }
            finally
            {
                this.isActiveMdiChildManagerChanging = wasActiveMdiChildManagerChanging;
                if (elementsChanged)
                {
                    this.DirtyChildElements();
                    // A child that was being initialized has its container layout resumed. Redraw
                    // is restored through BeginInvoke when an enabled tabbed MDI manager is
                    // attached to the container form, and at once otherwise.
                    if ((this.newMdiChildInitializing != null) && (this.newMdiChildInitializing.DockWithinContainer != null))
                    {
                        this.newMdiChildInitializing.DockWithinContainer.ResumeLayout(true);
                        System.Windows.Forms.Form dockWithinContainer = this.DockWithinContainer as System.Windows.Forms.Form;
                        Infragistics.Win.UltraWinTabs.ITabbedMdiManager tabbedMdiManager = (dockWithinContainer == null) ? null : Infragistics.Win.UltraWinTabs.MdiParentManager.GetTabbedMdiManager(dockWithinContainer);
                        if ((tabbedMdiManager != null) && tabbedMdiManager.Enabled)
                        {
                            this.DockWithinContainer.BeginInvoke(new System.Windows.Forms.MethodInvoker(this.ResetDockContainerRedrawState));
                        }
                        else
                        {
                            this.SetRedraw(true);
                        }
                    }
                }
                // Cleared on every call, so a pending child is handled only once.
                this.newMdiChildInitializing = null;
                if ((this.activeMdiChildManager == null) && (activeMdiChildManagerOld == null))
                {
                    this.hasBeenMergedAtLeastOnce = hasBeenMergedAtLeastOnceOld;
                }
                // A child that is no longer active rebuilds its own dock area toolbars. The flag
                // is set for the duration and put back to its earlier value afterwards, even when
                // InitializeDockAreaToolbars throws.
                if ((activeMdiChildManagerOld != null) && (activeMdiChildManagerOld != this.ActiveMdiChildManager))
                {
                    bool isInitializingDockAreasAfterBecommingInactiveMdiChild = activeMdiChildManagerOld.isInitializingDockAreasAfterBecommingInactiveMdiChild;
                    try
                    {
                        activeMdiChildManagerOld.isInitializingDockAreasAfterBecommingInactiveMdiChild = true;
                        activeMdiChildManagerOld.InitializeDockAreaToolbars();
                    }
                    finally
                    {
                        activeMdiChildManagerOld.isInitializingDockAreasAfterBecommingInactiveMdiChild = isInitializingDockAreasAfterBecommingInactiveMdiChild;
                    }
                }
            }
        }

        /// <summary>
        /// Only a manager without an MDI parent redraws the header toolbar of the last active task
        /// pane.
        /// </summary>
        private void InvalidateActiveTaskPaneToolbar()
        {
            if ((this.mdiParentManager == null) && (this.lastActiveTaskPane != null))
            {
                this.InvalidateToolbar(this.lastActiveTaskPane.HeaderToolbar);
            }
        }

        internal void InvalidateNonClientAreas()
        {
            // In the ribbon-tabs-only display style only the ribbon caption element is dirtied; in
            // any other style every dock area invalidates its non-client area.
            if (this.currentFormDisplayStyle != FormDisplayStyle.RibbonTabsOnly)
            {
                if (this.dockAreas != null)
                {
                    for (int i = 0; i < this.dockAreas.Length; i++)
                    {
                        this.dockAreas[i].InvalidateNonClientAreas();
                    }
                }
            }
            else if (this.HasRibbon)
            {
                this.Ribbon.DirtyRibbonCaptionElement();
            }
        }

        /// <summary>
        /// In design mode only, refreshes the designer's selection adornments. SyncSelection on
        /// ISelectionUIService is called through reflection, because the type is loaded by name
        /// from System.Design, and any failure there is ignored.
        /// </summary>
        private void InvalidateOverlayControl()
        {
            if (this.IsDesignMode)
            {
                try
                {
                    System.Type type = System.Type.GetType("System.Windows.Forms.Design.ISelectionUIService, System.Design");
                    if (type != null)
                    {
                        object selectionUIService = this.GetService(type);
                        if (selectionUIService != null)
                        {
                            try
                            {
                                System.Reflection.MethodInfo method = type.GetMethod("SyncSelection");
                                if (method != null)
                                {
                                    method.Invoke(selectionUIService, new object[0]);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                finally
                {
                    // Runs even if the reflection step fails. When the container is selected, it
                    // is removed from the selection and added back to force the designer to
                    // refresh. If it was the primary selection, a Click selection makes it primary
                    // again.
                    System.ComponentModel.Design.ISelectionService service = this.GetService(typeof(System.ComponentModel.Design.ISelectionService)) as System.ComponentModel.Design.ISelectionService;
                    if ((service != null) && service.GetComponentSelected(this.DockWithinContainer))
                    {
                        object[] components = new object[] { this.DockWithinContainer };
                        bool wasPrimarySelection = service.PrimarySelection == this.DockWithinContainer;
                        service.SetSelectedComponents(components, System.ComponentModel.Design.SelectionTypes.Remove);
                        service.SetSelectedComponents(components, System.ComponentModel.Design.SelectionTypes.Add);
                        if (wasPrimarySelection)
                        {
                            service.SetSelectedComponents(components, System.ComponentModel.Design.SelectionTypes.Click);
                        }
                    }
                }
            }
        }

        internal void InvalidateToolbar(UltraToolbar toolbar)
        {
            if (toolbar != null)
            {
                // A toolbar inside a task pane is drawn in its owning task pane toolbar's dock
                // area, so that dock area is looked up instead of the toolbar's own.
                UltraToolbar visibleAncestorToolbar = (toolbar.OwningTaskPaneToolbar != null) ? toolbar.OwningTaskPaneToolbar : toolbar;
                UltraToolbarsDockArea toolbarDockArea = this.GetToolbarDockArea(visibleAncestorToolbar);
                // Nothing is invalidated unless the dock area is visible and its handle exists;
                // the toolbar's element is then found under the dock area's main element and only
                // that element is invalidated.
                if (((toolbarDockArea != null) && toolbarDockArea.Visible) && toolbarDockArea.IsHandleCreated)
                {
                    Infragistics.Win.UIElement mainUIElement = ((Infragistics.Win.IUltraControlElement)toolbarDockArea).MainUIElement;
                    if (mainUIElement != null)
                    {
                        mainUIElement = mainUIElement.GetDescendant(toolbar.UIElementType, toolbar);
                        if (mainUIElement != null)
                        {
                            mainUIElement.Invalidate(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the form is active, the editor is in edit mode and the control of
        /// the element being edited belongs to the active form.
        /// </summary>
        private bool IsEditorOnActiveForm(Infragistics.Win.EmbeddableEditorBase editor)
        {
            if (!this.IsFormActiveInternal)
            {
                return false;
            }
            if (!editor.IsInEditMode)
            {
                return false;
            }
            Infragistics.Win.EmbeddableUIElementBase elementBeingEdited = editor.ElementBeingEdited;
            System.Windows.Forms.Control control = (elementBeingEdited == null) ? null : elementBeingEdited.Control;
            return ((control != null) && Infragistics.Win.Utilities.IsActiveFormRelated(control));
        }

        /// <summary>
        /// Reports whether the first window handle belongs to a control nested somewhere under the
        /// second. It returns false when either handle is not a managed control, when either
        /// control needs a cross-thread call, or when a security exception occurs.
        /// </summary>
        private static bool IsDescendantOf(IntPtr potentialDescendant, IntPtr potentialAncestor)
        {
            try
            {
                // The UIPermission for all windows is asserted only when the utilities report that
                // asserting is possible.
                System.Security.Permissions.UIPermission permission = new System.Security.Permissions.UIPermission(System.Security.Permissions.UIPermissionWindow.AllWindows);
                if (Infragistics.Win.Utilities.CanAssert)
                {
                    permission.Assert();
                }

                System.Windows.Forms.Control descendantControl = System.Windows.Forms.Control.FromHandle(potentialDescendant);
                System.Windows.Forms.Control ancestorControl = System.Windows.Forms.Control.FromHandle(potentialAncestor);
                if ((descendantControl == null) || (ancestorControl == null))
                {
                    return false;
                }
                else if (descendantControl.InvokeRequired || ancestorControl.InvokeRequired)
                {
                    return false;
                }
                else
                {
                    // The walk starts at the descendant's parent, so a handle compared with itself
                    // gives false. For a button in a panel on a form, the form's handle is found
                    // after two steps and the result is true.
                    System.Windows.Forms.Control parent = descendantControl.Parent;
                    while ((parent != null) && (parent.Handle != potentialAncestor))
                    {
                        parent = parent.Parent;
                    }
                    return (parent != null && parent.Handle == potentialAncestor);
                }
            }
            catch (System.Security.SecurityException)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false for a null, disposed or foreign dock area. A valid one that is not among
        /// the parent's controls is moved onto the parent before true is returned, so the method
        /// changes state as well as checking it. The parent must not be null.
        /// </summary>
        private bool IsDockAreaValid(UltraToolbarsDockArea dockArea, System.Windows.Forms.Control parent)
        {
            if (dockArea == null)
            {
                return false;
            }
            if (dockArea.ToolbarsManager != this)
            {
                return false;
            }
            if (dockArea.IsDisposed)
            {
                return false;
            }
            if (!parent.Controls.Contains(dockArea))
            {
                dockArea.Parent = parent;
            }
            return true;
        }

        /// <summary>
        /// Full screen means the rectangle covers the whole screen it is mostly on. For example, a
        /// 1920 by 1080 screen and a rectangle at (-8, -8) sized 1936 by 1096 intersect in the full
        /// screen bounds, so the result is true.
        /// </summary>
        private static bool IsFullScreen(System.Drawing.Rectangle clientRect)
        {
            System.Windows.Forms.Screen screen = Infragistics.Win.Utilities.ScreenFromRectangle(clientRect);
            System.Drawing.Rectangle rectangle = System.Drawing.Rectangle.Intersect(screen.Bounds, clientRect);
            
            return rectangle.Height == screen.Bounds.Height && rectangle.Width == screen.Bounds.Width;
        }

        /// <summary>
        /// Replaces the current layout with one deserialized from the stream, using binary or SOAP
        /// format. Layout and designer change notifications are held back during the load, and
        /// everything is restored in finally even when deserialization fails.
        /// </summary>
        private void LoadHelper(System.IO.Stream stream, bool loadAsBinary)
        {
            System.Runtime.Serialization.IFormatter formatter = null;
            System.Windows.Forms.Control dockWithinContainer = this.dockWithinContainer;
            if (dockWithinContainer != null)
            {
                dockWithinContainer.SuspendLayout();
            }
            // The previous notification setting is saved so that it, followed by one change
            // notification, is restored at the end.
            bool designerChangeNotificationsEnabled = ((Infragistics.Shared.IUltraComponent)this).DesignerChangeNotificationsEnabled;
            ((Infragistics.Shared.IUltraComponent)this).DesignerChangeNotificationsEnabled = false;
            try
            {
                this.loading = true;
                if (dockWithinContainer != null)
                {
                    // Contained controls are moved out of the way before the load with false and
                    // moved back in finally with true.
                    this.ReparentContainedControls(false);
                }
                this.PopupManager.CloseAllPopups();
                this.CloseAllOpenToolbarSubmenus();

                if (loadAsBinary)
                {
                    // Simple assembly format, together with the custom Binder set below, lets type
                    // names be resolved without exact assembly versions.
                    formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    ((System.Runtime.Serialization.Formatters.Binary.BinaryFormatter)formatter).AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
                }
                else
                {
                    formatter = new System.Runtime.Serialization.Formatters.Soap.SoapFormatter();
                    ((System.Runtime.Serialization.Formatters.Soap.SoapFormatter)formatter).AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
                }

                formatter.Binder = new Infragistics.Win.UltraWinToolbars.Serialization.Binder();

                UltraToolbarsStreamer streamer = null;
                try
                {
                    // A stream that deserializes to something other than UltraToolbarsStreamer
                    // gives null; existing toolbars are then left in place, but the caches and
                    // visibility below are still refreshed.
                    streamer = formatter.Deserialize(stream) as UltraToolbarsStreamer;
                }
                catch (Exception exception)
                {
                    // Any deserialization failure is rethrown as an ApplicationException carrying
                    // a localized message, with the original exception kept as the inner
                    // exception.
                    throw new ApplicationException(Infragistics.Shared.SR.GetString(Infragistics.Shared.SR.GetString("LE_V2_Exception_108")), exception);
                }

                this.cachedToolsVersion = -1;
                this.loadVersion++;
                if (streamer != null)
                {
                    // Existing toolbars are removed from their dock areas before InitializeFrom
                    // replaces them from the streamer.
                    foreach (UltraToolbar toolbar in this.toolbars)
                    {
                        this.RemoveToolbarFromDockArea(toolbar);
                    }
                    this.InitializeFrom(streamer);
                }
                // During ISupportInitialize, hooking up the deserialized objects is postponed and
                // the flag records that it is still pending; otherwise it is done at once.
                if (this.Initializing)
                {
                    this.deserializedObjectsNeedToBeHookedUp = true;
                }
                else
                {
                    this.deserializedObjectsNeedToBeHookedUp = false;
                    this.HookupDeserializedObjects();
                }

                this.DelayedRefreshGlass();
                this.lastHideToolbarsSetting = !this.HideToolbarsResolved;
                this.EvaluateToolbarVisibility();
                this.ResetCachedResolvedStyle();
                // Syncing the form border style waits until the deserialized objects have been
                // hooked up.
                if (!this.deserializedObjectsNeedToBeHookedUp)
                {
                    this.SynchronizeFormBorderStyle(false);
                }

                this.DirtyChildElements();
            }
            finally
            {
                // Errors while reparenting contained controls are swallowed so that ResumeLayout
                // always runs and layout is never left suspended.
                this.loading = false;
                if (dockWithinContainer != null)
                {
                    try
                    {
                        this.ReparentContainedControls(true);
                    }
                    catch { }
                    dockWithinContainer.ResumeLayout(true);
                }
                if (this.customizing)
                {
                    this.NotifyCustomizeModeChange();
                }
                ((Infragistics.Shared.IUltraComponent)this).DesignerChangeNotificationsEnabled = designerChangeNotificationsEnabled;
                this.NotifyDesignEnvironmentOfChange();
            }
        }

        /// <summary>
        /// Begins an update only if one is not already in progress, so a caller's BeginUpdate is
        /// not ended early. Root tools are merged first, then toolbars, toolbar tools and menu
        /// tools; the ribbon, mini toolbar and navigation toolbar are merged whenever either
        /// manager has one.
        /// </summary>
        private void MergeMdiChild(UltraToolbarsManager childToolbarsManager)
        {
            bool isUpdating = base.IsUpdating;
            if (!isUpdating)
            {
                this.BeginUpdate();
            }
            bool wasMergingMdiChild = this.isMergingMdiChild;
            this.isMergingMdiChild = true;
            try
            {
                this.MergeMdiChildRootTools(childToolbarsManager);
                this.MergeMdiChildToolbars(childToolbarsManager);
                this.MergeMdiChildToolbarTools();
                this.MergeMdiChildMenuTools();
                if (this.HasRibbon || childToolbarsManager.HasRibbon)
                {
                    this.Ribbon.MergeMdiChild(childToolbarsManager.Ribbon);
                }
                if (this.HasMiniToolbar || childToolbarsManager.HasMiniToolbar)
                {
                    this.MiniToolbar.MergeMdiChildToolbar(childToolbarsManager.MiniToolbar);
                }
                if (this.HasNavigationToolbar || childToolbarsManager.HasNavigationToolbar)
                {
                    this.NavigationToolbar.MergeMdiChildToolbar(childToolbarsManager.NavigationToolbar);
                }
            }
            finally
            {
                this.isMergingMdiChild = wasMergingMdiChild;
                if (!isUpdating)
                {
                    base.EndUpdate();
                }
            }
            // After the update ends, floating toolbar windows are resized to their merged
            // contents, and visible floating toolbars whose windows are hidden are shown without
            // taking focus.
            foreach (FloatingToolbarWindowBase floatingWindow in this.FloatingWindows)
            {
                if (((floatingWindow != null) && (floatingWindow.Toolbar != null)) && (floatingWindow.Toolbar.DockedPosition == DockedPosition.Floating))
                {
                    floatingWindow.SetWindowSize();
                }

                if (floatingWindow != null && floatingWindow.Toolbar != null && !floatingWindow.Visible && floatingWindow.Toolbar.VisibleResolved && floatingWindow.Toolbar.DockedPosition == DockedPosition.Floating)
                {
                    floatingWindow.ShowNoActivate();
                }
            }
            // The tool layout version is bumped last, after the merged layout is complete.
            this.BumpToolLayoutVersion();
        }

        /// <summary>
        /// Pairs the child's root tools with this manager's root tools by walking both lists in
        /// step, which pairs tools correctly only when both lists are in ToolListComparer order.
        /// Matched parent tools are shown, hidden or redirected by merge type, and unmatched child
        /// tools are collected. A second walk then links the collected child tools to existing
        /// merged tools or to new placeholders.
        /// </summary>
        private void MergeMdiChildRootTools(UltraToolbarsManager childToolbarsManager)
        {
            System.Collections.Generic.List<ToolBase> cachedToolsList = this.CachedToolsList;
            System.Collections.Generic.List<ToolBase> childTools = childToolbarsManager.CachedToolsList;
            System.Collections.Generic.List<ToolBase> toolsToMerge = new System.Collections.Generic.List<ToolBase>(childTools.Count);
            int index = 0;
            int count = 0;
            System.Collections.Generic.IComparer<ToolBase> comparer = new UltraToolbarsManager.ToolListComparer();
            bool parentToolsExhausted = false;

            for (index = 0; index < childTools.Count; index++)
            {
                ToolBase other = childTools[index];
                if (!parentToolsExhausted && (index < childTools.Count))
                {
                    // Parent tools that sort before the current child tool have no match, so their
                    // replacement state is reset and they are shown. For example, with parent
                    // tools X and Y and child tools Y and Z in comparer order, X is reset here, Y
                    // is matched below, and Z is left unmatched.
                    while ((count < cachedToolsList.Count) && (comparer.Compare(cachedToolsList[count], other) < 0))
                    {
                        ToolBase item = cachedToolsList[count];
                        if (item is PopupMenuTool)
                        {
                            ((PopupMenuTool)item).IsReplacedByMdiChildMenu = false;
                            item.InternalSetUnderlyingTool(null);
                        }
                        item.IsHiddenByMdiMerge = false;
                        count++;
                    }
                }
                if (count >= cachedToolsList.Count)
                {
                    parentToolsExhausted = true;
                }
                // For a matched pair, the merge type is resolved from both tools, and any earlier
                // menu replacement is undone before the switch applies the new result.
                if (!parentToolsExhausted && (comparer.Compare(cachedToolsList[count], other) == 0))
                {
                    ToolBase parentTool = cachedToolsList[count];
                    MenuMergeType mergeType = this.ResolveMergeType(parentTool, other);
                    if (parentTool is PopupMenuTool)
                    {
                        ((PopupMenuTool)parentTool).IsReplacedByMdiChildMenu = false;
                        parentTool.InternalSetUnderlyingTool(null);
                    }
                    switch (mergeType)
                    {
                        case MenuMergeType.Add:
                            toolsToMerge.Add(other);
                            parentTool.IsHiddenByMdiMerge = false;
                            break;
                        case MenuMergeType.MergeItems:
                            parentTool.IsHiddenByMdiMerge = false;
                            break;
                        case MenuMergeType.Remove:
                            parentTool.IsHiddenByMdiMerge = true;
                            break;
                        // A parent popup menu stays visible and is redirected to the child's menu.
                        // A popup ribbon group tool is left as it is. Any other tool is hidden for
                        // good through AlwaysHiddenByMdiMerge, and the child tool is merged in its
                        // place.
                        case MenuMergeType.Replace:
                            if (parentTool is PopupMenuTool)
                            {
                                parentTool.IsHiddenByMdiMerge = false;
                                ((PopupMenuTool)parentTool).IsReplacedByMdiChildMenu = true;
                                parentTool.InternalSetUnderlyingTool(other);
                            }
                            else if (!(parentTool is PopupRibbonGroupTool))
                            {
                                toolsToMerge.Add(other);
                                parentTool.IsHiddenByMdiMerge = true;
                                parentTool.AlwaysHiddenByMdiMerge = true;
                            }
                            break;
                    }
                    count++;
                    continue;
                }
                // An unmatched child tool is merged only when its own MergeType is Default, Add,
                // MergeItems or Replace; with any other value it is left out.
                switch (other.SharedProps.MergeType)
                {
                    case MenuMergeType.Default:
                    case MenuMergeType.Add:
                    case MenuMergeType.MergeItems:
                    case MenuMergeType.Replace:
                        toolsToMerge.Add(other);
                        break;
                }
            }

            // Parent tools after the last child tool also had no match and are reset the same way.
            if (!parentToolsExhausted)
            {
                while ((count < cachedToolsList.Count))
                {
                    ToolBase remainingTool = cachedToolsList[count];
                    if (remainingTool is PopupMenuTool)
                    {
                        ((PopupMenuTool)remainingTool).IsReplacedByMdiChildMenu = false;
                        remainingTool.InternalSetUnderlyingTool(null);
                    }
                    remainingTool.IsHiddenByMdiMerge = false;
                    count++;
                }
            }
            // The second walk runs over a sorted copy of MergedTools, so placeholders added below
            // do not disturb the walk.
            System.Collections.Generic.List<ToolBase> mergedTools = this.MergedTools.CloneIntoList();
            if (mergedTools.Count > 1)
            {
                mergedTools.Sort(comparer);
            }
            int mergeIndex = 0;
            int mergedIndex = 0;
            bool mergedToolsExhausted = false;
            mergeIndex = 0;
            while (mergeIndex < toolsToMerge.Count)
            {
                if (!mergedToolsExhausted && (mergeIndex < toolsToMerge.Count))
                {
                    // Merged tools that sort before the next tool to merge belong to no current
                    // child tool, so they are hidden.
                    while ((mergedIndex < mergedTools.Count) && (comparer.Compare(mergedTools[mergedIndex], toolsToMerge[mergeIndex]) < 0))
                    {
                        mergedTools[mergedIndex].IsHiddenByMdiMerge = true;
                        mergedIndex++;
                    }
                }
                if (mergedIndex >= mergedTools.Count)
                {
                    mergedToolsExhausted = true;
                }
                ToolBase childTool = toolsToMerge[mergeIndex];
                // A matching merged tool is reused by pointing it at the child tool and showing
                // it.
                if (!mergedToolsExhausted && (comparer.Compare(mergedTools[mergedIndex], toolsToMerge[mergeIndex]) == 0))
                {
                    ToolBase mergedTool = mergedTools[mergedIndex];
                    mergedTool.InternalSetUnderlyingTool(childTool);
                    mergedTool.IsHiddenByMdiMerge = false;
                    mergedIndex++;
                    if (mergedIndex >= mergedTools.Count)
                    {
                        mergedToolsExhausted = true;
                    }
                    mergeIndex++;
                }
                else
                {
                    // Without a match a placeholder is created. A popup menu gets a merge copy
                    // marked as a child menu, a popup ribbon group tool gets none, and any other
                    // tool gets an MdiMergePlaceholderTool with the child's key. The placeholder
                    // is its own root tool and points at the child tool.
                    ToolBase placeholder = null;
                    if (childTool is PopupMenuTool)
                    {
                        placeholder = ((PopupMenuTool)childTool).CreateMenuForMdiMerge();
                        ((PopupMenuTool)placeholder).IsMdiChildMenu = true;
                    }
                    else if (childTool is PopupRibbonGroupTool)
                    {
                        placeholder = null;
                    }
                    else
                    {
                        placeholder = new MdiMergePlaceholderTool(childTool.Key);
                    }
                    if (placeholder != null)
                    {
                        this.MergedTools.InternalAdd(placeholder);
                        placeholder.SharedProps.InternalSetRootTool(placeholder);
                        placeholder.InternalSetUnderlyingTool(childTool);
                    }
                    mergeIndex++;
                }
            }

            // Merged tools left after the last tool to merge are hidden.
            if (!mergedToolsExhausted)
            {
                while (mergedIndex < mergedTools.Count)
                {
                    mergedTools[mergedIndex].IsHiddenByMdiMerge = true;
                    mergedIndex++;
                }
            }
        }

        /// <summary>
        /// Links each of the child's normal toolbars to a parent toolbar with the same key, or to a
        /// new clone marked as a merge toolbar. The child's main menu bar is handled separately.
        /// Finally, merge toolbars are shown or hidden and docked.
        /// </summary>
        private void MergeMdiChildToolbars(UltraToolbarsManager childToolbarsManager)
        {
            foreach (UltraToolbar parentToolbar in this.Toolbars)
            {
                parentToolbar.OnBeforeMdiMerge();
            }
            System.Collections.Generic.List<UltraToolbar> childToolbars = new System.Collections.Generic.List<UltraToolbar>(childToolbarsManager.Toolbars);
            System.Collections.Generic.List<UltraToolbar> clonedToolbars = new System.Collections.Generic.List<UltraToolbar>();
            foreach (UltraToolbar element in childToolbars)
            {
                // Main menu bars and non-normal toolbar types are skipped in this loop.
                if (!element.IsMainMenuBar && (element.ToolbarType == ToolbarType.Normal))
                {
                    int index = this.Toolbars.IndexOf(element.Key);
                    // A type collision is a parent toolbar with the same key where only one of the
                    // two is a task pane toolbar; such a child is merged under a prefixed key.
                    bool isTypeCollision = (index >= 0) && ((this.Toolbars[index] is UltraTaskPaneToolbar) != (element is UltraTaskPaneToolbar));
                    string key = isTypeCollision ? ("_mdichild.merge.collision.key_" + element.Key) : null;
                    if (isTypeCollision && this.Toolbars.Exists(key))
                    {
                        // An earlier clone under the collision key is reused; its settings are
                        // copied again only if it is a merge toolbar.
                        UltraToolbar collisionToolbar = this.Toolbars[key];
                        if (collisionToolbar.IsMdiMergeToolbar)
                        {
                            collisionToolbar.InternalSetToolbarSettings(element.Settings);
                            if ((collisionToolbar is UltraTaskPaneToolbar) && (element is UltraTaskPaneToolbar))
                            {
                                ((UltraTaskPaneToolbar)collisionToolbar).InternalSetNavigationMenuSettings(((UltraTaskPaneToolbar)element).NavigationMenuSettings);
                            }
                        }
                        collisionToolbar.InternalSetUnderlyingToolbar(element);
                    }
                    else
                    {
                        bool isMainMenuBarCollision = (index >= 0) && this.Toolbars[index].IsMainMenuBar;
                        // When the key matches the parent's main menu bar, the toolbar stored
                        // under the reserved key is reused if it exists.
                        if ((isMainMenuBarCollision && !isTypeCollision) && this.Toolbars.Exists("_mdichild.toolbar.reserved.key_"))
                        {
                            UltraToolbar reservedToolbar = this.Toolbars["_mdichild.toolbar.reserved.key_"];
                            if (reservedToolbar.IsMdiMergeToolbar)
                            {
                                reservedToolbar.InternalSetToolbarSettings(element.Settings);
                            }
                            reservedToolbar.InternalSetUnderlyingToolbar(element);
                        }
                        else if (((index < 0) | isMainMenuBarCollision) | isTypeCollision)
                        {
                            UltraToolbar item = element.Clone() as UltraToolbar;
                            clonedToolbars.Add(item);
                            item.IsMdiMergeToolbar = true;
                            item.InternalSetToolbarSettings(element.Settings);
                            item.InitialDockPending = true;
                            if (isTypeCollision)
                            {
                                item.Key = key;
                                if ((item is UltraTaskPaneToolbar) && (element is UltraTaskPaneToolbar))
                                {
                                    ((UltraTaskPaneToolbar)item).InternalSetNavigationMenuSettings(((UltraTaskPaneToolbar)element).NavigationMenuSettings);
                                }
                                this.Toolbars.InternalAdd(item, true);
                            }
                            else if (isMainMenuBarCollision)
                            {
                                item.Key = "_mdichild.toolbar.reserved.key_";
                                this.Toolbars.InternalAdd(item, true);
                            }
                            else
                            {
                                this.Toolbars.Add(item);
                            }
                            item.InternalSetUnderlyingToolbar(element);
                        }
                        else
                        {
                            // A parent toolbar of the same kind is linked to the child toolbar;
                            // its settings are overwritten only when it is itself a merge toolbar,
                            // so the parent's own toolbars keep their settings.
                            ToolbarsCollection toolbars = this.Toolbars;
                            UltraToolbar toolbar = toolbars[index];
                            if (!toolbar.IsMainMenuBar)
                            {
                                if (toolbar.IsMdiMergeToolbar)
                                {
                                    toolbar.InternalSetToolbarSettings(element.Settings);
                                    if ((toolbar is UltraTaskPaneToolbar) && (element is UltraTaskPaneToolbar))
                                    {
                                        ((UltraTaskPaneToolbar)toolbar).InternalSetNavigationMenuSettings(((UltraTaskPaneToolbar)element).NavigationMenuSettings);
                                    }
                                }
                                toolbar.InternalSetUnderlyingToolbar(element);
                            }
                        }
                    }
                }
            }
            // If the parent has a main menu bar, it is shown and linked only when it is a merge
            // toolbar; if it has none, the child's main menu bar is cloned under a reserved key.
            UltraToolbar mainMenuBar = childToolbarsManager.MainMenuBar;
            if (mainMenuBar != null)
            {
                UltraToolbar parentMainMenuBar = this.MainMenuBar;
                if (parentMainMenuBar != null)
                {
                    parentMainMenuBar.IsHiddenByMdiMerge = false;
                    if (parentMainMenuBar.IsMdiMergeToolbar)
                    {
                        parentMainMenuBar.InternalSetUnderlyingToolbar(mainMenuBar);
                    }
                }
                else
                {
                    UltraToolbar mainMenuBarClone = mainMenuBar.Clone() as UltraToolbar;
                    clonedToolbars.Add(mainMenuBarClone);
                    mainMenuBarClone.IsMdiMergeToolbar = true;
                    mainMenuBarClone.InternalSetToolbarSettings(mainMenuBar.Settings);
                    mainMenuBarClone.Key = "_mdi.mainmenu.reserved.key_";
                    this.Toolbars.InternalAdd(mainMenuBarClone, true);
                    mainMenuBarClone.InternalSetUnderlyingToolbar(mainMenuBar);
                }
            }
            System.Collections.Generic.List<UltraToolbar> existingToolbarList = new System.Collections.Generic.List<UltraToolbar>();
            System.Collections.Generic.List<UltraToolbar> newToolbarList = new System.Collections.Generic.List<UltraToolbar>();
            // A merge toolbar is hidden when it is unlinked or linked to a manager other than the
            // active child. Otherwise it is shown, and when visible it is put in the new list if
            // cloned in this call or in the existing list if not.
            foreach (UltraToolbar mergeToolbar in this.Toolbars)
            {
                if (mergeToolbar.IsMdiMergeToolbar)
                {
                    if ((mergeToolbar.UnderlyingToolbar == null) || (mergeToolbar.UnderlyingToolbar.ToolbarsManager != this.ActiveMdiChildManager))
                    {
                        mergeToolbar.IsHiddenByMdiMerge = true;
                    }
                    else
                    {
                        if (mergeToolbar.IsHiddenByMdiMerge)
                        {
                            mergeToolbar.IsHiddenByMdiMerge = false;
                        }
                        if (mergeToolbar.VisibleResolved)
                        {
                            if (clonedToolbars.Contains(mergeToolbar))
                            {
                                newToolbarList.Add(mergeToolbar);
                            }
                            else
                            {
                                existingToolbarList.Add(mergeToolbar);
                            }
                        }
                    }
                }
            }
            // Toolbars that already existed are docked before the newly cloned ones.
            this.AddToolbarsToDockArea(existingToolbarList);
            this.AddToolbarsToDockArea(newToolbarList);
        }
    }
}
