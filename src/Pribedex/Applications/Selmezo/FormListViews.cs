/*
 * Four borderless forms that are kept out of the taskbar, each wrapping a list control for
 * contacts, notes, tasks or events. Each form builds its controls in InitializeComponent and hooks
 * its Activated event there; Dispose unhooks that handler before the base disposal. When a form is
 * activated, it calls Activate on its hosted list, so focus handling lives in the list controls.
 * The contact form also hosts distribution lists in a pane that ultraDockManager docks to the
 * right. It can save and load that pane arrangement as XML.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.IO;
using System.Speech.Synthesis;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinDock;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Contact list fills the client area, and distribution lists sit in a dockable pane at the
    /// right. SelectAll and the two IsActive properties use ActiveControl to decide which of the
    /// two lists is targeted.
    /// </summary>
    public class FormContactListView : LocalizableForm
    {
        #region CONTRUCTION & DISPOSAL

        public FormContactListView()
        {
            this.InitializeComponent();
            // These dock manager settings are applied after InitializeComponent, because
            // ultraDockManager does not exist until that call creates it.
            this.ultraDockManager.DragWindowStyle = DragWindowStyle.Docked;
            this.ultraDockManager.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.RoundedCompact;
            this.ultraDockManager.ShowMenuButton = DefaultableBoolean.True;
            this.ultraDockManager.ShowDisabledButtons = false;
            // Called last because it walks the dock areas that InitializeComponent has just built.
            this.InitializeStrings();
        }

        /// <summary>
        /// Sets every pane caption in every dock area to the localized distribution list text, but
        /// only once SR is ready. Any exception during the walk is swallowed, so captions set
        /// before the failure stay and the rest keep their previous text.
        /// </summary>
        protected override void InitializeStrings()
        {
            if (SR.IsInitialized)
            {
                try
                {
                    foreach (DockAreaPane panes in this.ultraDockManager.DockAreas)
                    {
                        foreach (DockablePaneBase pane in ((DockableGroupPane)panes).Panes)
                            pane.Text = SR.GetString("DISTRIBUTION_LISTS");
                    }
                }
                catch { }
            }
        }


        /// <summary>
        /// The Activated handler is removed whether or not disposing is true.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (this.components != null))
                this.components.Dispose();

            this.Activated -= new EventHandler(this.FormContactListView_Activated);
            base.Dispose( disposing );
        }

        #endregion

        #region DATA

        public ControlContactList ListViewContacts
        {
            get { return this.controlContactList; }
        }

        public ControlDistributionLists ListViewDistributions
        {
            get { return this.controlDistributionLists; }
        }

        /// <summary>
        /// A direct reference comparison with ActiveControl, so this and DistributionListIsActive
        /// can both be false when focus is elsewhere.
        /// </summary>
        public bool ContactListIsActive
        {
            get { return (this.ActiveControl == this.controlContactList); }
        }

        public bool DistributionListIsActive
        {
            get { return (this.ActiveControl == this.controlDistributionLists); }
        }

        #endregion

        #region DOCKING

        /// <summary>
        /// A missing file is a silent no-op. Loading from XML restores the saved captions, so the
        /// panes are re-localized afterwards, without the SR.IsInitialized check used in
        /// InitializeStrings. Load failures are shown to the user through DisplayError, and caption
        /// failures are swallowed.
        /// </summary>
        public void LoadLayout(string filename)
        {
            try
            {
                if (File.Exists(filename))
                {
                    this.ultraDockManager.LoadFromXML(filename);

                    try
                    {
                        foreach (DockAreaPane panes in this.ultraDockManager.DockAreas)
                        {
                            foreach (DockablePaneBase pane in ((DockableGroupPane)panes).Panes)
                                pane.Text = SR.GetString("DISTRIBUTION_LISTS");
                        }
                    }
                    catch { }
                }
            }
            catch (Exception ex) { ErrorHandler.DisplayError(ex); }
        }

        /// <summary>
        /// Writes the format that LoadLayout reads. A failure is displayed rather than thrown, so
        /// callers cannot tell whether the save succeeded.
        /// </summary>
        public void SaveLayout(string filename)
        {
            try { this.ultraDockManager.SaveAsXML(filename); }
            catch (Exception ex) { ErrorHandler.DisplayError(ex); }
        }

        #endregion

        #region FUNCTIONS

        /// <summary>
        /// The contact list is the fallback: it is selected unless the distribution list is exactly
        /// the active control. Errors go to StackError here, not DisplayError.
        /// </summary>
        public void SelectAll()
        {
            try
            {
                if (this.ActiveControl == this.controlDistributionLists)
                    this.controlDistributionLists.SelectAllDistributionLists();
                else
                    this.controlContactList.SelectAll();
            }
            catch (Exception ex) { ErrorHandler.StackError(ex); }
        }

        #endregion

        #region EVENT HANDLERS

        private void FormContactListView_Activated(object sender, System.EventArgs e)
        {
            // Skipped until the main form reports it is initialized, so early activations during
            // startup do nothing.
            try { if (Utilities.MainForm.IsInitialized)this.controlContactList.Activate(); }
            catch (Exception ex) { ErrorHandler.DisplayError(ex); }
        }

        #endregion








        #region INITIALIZATION

        private System.ComponentModel.IContainer components;
        private ControlContactList controlContactList;
		private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager;
		private Infragistics.Win.UltraWinDock.AutoHideControl _FormContactListViewAutoHideControl;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormContactListViewUnpinnedTabAreaBottom;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormContactListViewUnpinnedTabAreaTop;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormContactListViewUnpinnedTabAreaRight;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _FormContactListViewUnpinnedTabAreaLeft;
        private ControlDistributionLists controlDistributionLists;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
    
        /// <summary>
        /// Builds one dock area docked right, with a tab-group child style, holding one pane around
        /// controlDistributionLists. The pane's fourth constructor argument repeats the area's
        /// Guid. The dock manager sits between BeginInit and EndInit, so its settings take effect
        /// together.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormContactListView));
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("d45855d9-68b9-4bad-ae0a-4326b5254f90"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("ed45af33-26a2-4940-b272-429e4982b3ef"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("d45855d9-68b9-4bad-ae0a-4326b5254f90"), 0);
            this.controlDistributionLists = new ControlDistributionLists();
            this.controlContactList = new ControlContactList();
            this.ultraDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._FormContactListViewUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FormContactListViewUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FormContactListViewUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FormContactListViewUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FormContactListViewAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager)).BeginInit();
            this.dockableWindow1.SuspendLayout();
            this.windowDockingArea1.SuspendLayout();
            this.SuspendLayout();
            // 
            // controlDistributionLists
            //
            this.controlDistributionLists.BackColor = System.Drawing.Color.Transparent;
            this.controlDistributionLists.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlDistributionLists.Location = new System.Drawing.Point(0, 18);
            this.controlDistributionLists.Name = "controlDistributionLists";
            this.controlDistributionLists.ProcessEvents = true;
            this.controlDistributionLists.RefreshWhileHidden = false;
            this.controlDistributionLists.Size = new System.Drawing.Size(253, 449);
            this.controlDistributionLists.TabIndex = 6;
            // 
            // controlContactList
            //
            this.controlContactList.BackColor = System.Drawing.Color.Transparent;
            this.controlContactList.ColumnButtonVisible = true;
            this.controlContactList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlContactList.Location = new System.Drawing.Point(0, 0);
            this.controlContactList.Name = "controlContactList";
            this.controlContactList.ProcessEvents = true;
            this.controlContactList.SelectedContacts = ((System.Collections.Generic.List<Pribedex.Applications.Selmezo.Data.ContactData>)(resources.GetObject("controlContactList.SelectedContacts")));
            this.controlContactList.Size = new System.Drawing.Size(673, 467);
            this.controlContactList.TabIndex = 0;
            // 
            // ultraDockManager
            // 
            
            this.ultraDockManager.CompressUnpinnedTabs = false;
            this.ultraDockManager.DefaultPaneSettings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDockManager.DefaultPaneSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockableControlPane1.Control = this.controlDistributionLists;
            dockableControlPane1.Key = "Distribution Lists";
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(505, 157, 985, 406);
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = "Distribution Lists";
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(253, 467);
            this.ultraDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            this.ultraDockManager.DragIndicatorStyle = Infragistics.Win.UltraWinDock.DragIndicatorStyle.AeroFlyout;
            this.ultraDockManager.HostControl = this;
            this.ultraDockManager.SettingsKey = "FormContactListView.ultraDockManager";
            this.ultraDockManager.ShowCloseButton = false;
            // 
            // _FormContactListViewUnpinnedTabAreaLeft
            // 
            this._FormContactListViewUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._FormContactListViewUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FormContactListViewUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
            this._FormContactListViewUnpinnedTabAreaLeft.Name = "_FormContactListViewUnpinnedTabAreaLeft";
            this._FormContactListViewUnpinnedTabAreaLeft.Owner = this.ultraDockManager;
            this._FormContactListViewUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 467);
            this._FormContactListViewUnpinnedTabAreaLeft.TabIndex = 1;
            // 
            // _FormContactListViewUnpinnedTabAreaRight
            // 
            this._FormContactListViewUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._FormContactListViewUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FormContactListViewUnpinnedTabAreaRight.Location = new System.Drawing.Point(931, 0);
            this._FormContactListViewUnpinnedTabAreaRight.Name = "_FormContactListViewUnpinnedTabAreaRight";
            this._FormContactListViewUnpinnedTabAreaRight.Owner = this.ultraDockManager;
            this._FormContactListViewUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 467);
            this._FormContactListViewUnpinnedTabAreaRight.TabIndex = 2;
            // 
            // _FormContactListViewUnpinnedTabAreaTop
            // 
            this._FormContactListViewUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._FormContactListViewUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FormContactListViewUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
            this._FormContactListViewUnpinnedTabAreaTop.Name = "_FormContactListViewUnpinnedTabAreaTop";
            this._FormContactListViewUnpinnedTabAreaTop.Owner = this.ultraDockManager;
            this._FormContactListViewUnpinnedTabAreaTop.Size = new System.Drawing.Size(931, 0);
            this._FormContactListViewUnpinnedTabAreaTop.TabIndex = 3;
            // 
            // _FormContactListViewUnpinnedTabAreaBottom
            // 
            this._FormContactListViewUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._FormContactListViewUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FormContactListViewUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 467);
            this._FormContactListViewUnpinnedTabAreaBottom.Name = "_FormContactListViewUnpinnedTabAreaBottom";
            this._FormContactListViewUnpinnedTabAreaBottom.Owner = this.ultraDockManager;
            this._FormContactListViewUnpinnedTabAreaBottom.Size = new System.Drawing.Size(931, 0);
            this._FormContactListViewUnpinnedTabAreaBottom.TabIndex = 4;
            // 
            // _FormContactListViewAutoHideControl
            // 
            this._FormContactListViewAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FormContactListViewAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._FormContactListViewAutoHideControl.Name = "_FormContactListViewAutoHideControl";
            this._FormContactListViewAutoHideControl.Owner = this.ultraDockManager;
            this._FormContactListViewAutoHideControl.Size = new System.Drawing.Size(0, 0);
            this._FormContactListViewAutoHideControl.TabIndex = 5;
            // 
            // dockableWindow1
            //
            this.dockableWindow1.Controls.Add(this.controlDistributionLists);
            this.dockableWindow1.Location = new System.Drawing.Point(5, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.ultraDockManager;
            this.dockableWindow1.Size = new System.Drawing.Size(253, 467);
            this.dockableWindow1.TabIndex = 10;
            // 
            // windowDockingArea1
            //
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Right;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(673, 0);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.ultraDockManager;
            this.windowDockingArea1.Size = new System.Drawing.Size(258, 467);
            this.windowDockingArea1.TabIndex = 9;
            // 
            // FormContactListView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96, 96);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.ClientSize = new System.Drawing.Size(931, 467);
            this.Controls.Add(this._FormContactListViewAutoHideControl);
            this.Controls.Add(this.controlContactList);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._FormContactListViewUnpinnedTabAreaTop);
            this.Controls.Add(this._FormContactListViewUnpinnedTabAreaBottom);
            this.Controls.Add(this._FormContactListViewUnpinnedTabAreaLeft);
            this.Controls.Add(this._FormContactListViewUnpinnedTabAreaRight);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormContactListView";
            this.ShowInTaskbar = false;
            this.Text = "Contacts";
            this.Activated += new System.EventHandler(this.FormContactListView_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager)).EndInit();
            this.dockableWindow1.ResumeLayout(false);
            this.windowDockingArea1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// Single note list filling a borderless form, with no docking or localization.
    /// </summary>
    public class FormNoteListView : System.Windows.Forms.Form
    {
        #region CONSTRUCTION & DISPOSAL

        public FormNoteListView()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            // Unhooked during every Dispose call, matching the subscription made in
            // InitializeComponent.
            this.Activated -= new EventHandler(this.FormNoteListView_Activated);
            base.Dispose(disposing);
        }

        #endregion

        #region DATA

        public ControlNoteList ListView
        {
            get { return this.controlNoteList; }
        }
        #endregion
        #region EVENT HANDLERS

        /// <summary>
        /// Any exception from the list's Activate is shown to the user instead of escaping the
        /// event.
        /// </summary>
        private void FormNoteListView_Activated(object sender, System.EventArgs e)
        {
            try { this.controlNoteList.Activate(); }
            catch (Exception ex) { ErrorHandler.DisplayError(ex); }
        }

        #endregion

        #region INITIALIZATION

        private System.ComponentModel.IContainer components;
        private ControlNoteList controlNoteList;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNoteListView));
            this.controlNoteList = new ControlNoteList();
            this.SuspendLayout();
            //
            // controlNoteList
            //
            this.controlNoteList.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.controlNoteList.BackColor = System.Drawing.Color.Transparent;
            this.controlNoteList.ColumnButtonVisible = true;
            this.controlNoteList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlNoteList.Location = new System.Drawing.Point(0, 0);
            this.controlNoteList.Name = "controlNoteList";
            this.controlNoteList.ProcessEvents = true;
            this.controlNoteList.RefreshWhileHidden = false;
            this.controlNoteList.ShowRowFilters = true;
            this.controlNoteList.Size = new System.Drawing.Size(931, 467);
            this.controlNoteList.TabIndex = 0;
            // 
            // FormNoteListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.ClientSize = new System.Drawing.Size(931, 467);
            this.Controls.Add(this.controlNoteList);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormNoteListView";
            this.ShowInTaskbar = false;
            this.Text = "Notes";
            this.Activated += new System.EventHandler(this.FormNoteListView_Activated);
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// Single task list filling a borderless form. Unlike the note and event lists, it sets
    /// AllowDrop, so it can take drag-and-drop.
    /// </summary>
    public class FormTaskListView : System.Windows.Forms.Form
    {
        #region CONSTRUCTION & DISPOSAL

        public FormTaskListView()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            // Unhooked during every Dispose call, matching the subscription made in
            // InitializeComponent.
            this.Activated -= new EventHandler(this.FormTaskListView_Activated);
            base.Dispose(disposing);
        }

        #endregion

        #region DATA

        public ControlTaskList ListView
        {
            get { return this.controlTaskList; }
        }
        #endregion
        #region EVENT HANDLERS

        /// <summary>
        /// Any exception from the list's Activate is shown to the user instead of escaping the
        /// event.
        /// </summary>
        private void FormTaskListView_Activated(object sender, System.EventArgs e)
        {
            try { this.controlTaskList.Activate(); }
            catch (Exception ex) { ErrorHandler.DisplayError(ex); }
        }

        #endregion

        #region INITIALIZATION

        private System.ComponentModel.IContainer components;
        private ControlTaskList controlTaskList;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTaskListView));
            this.controlTaskList = new ControlTaskList();
            this.SuspendLayout();
            //
            // controlTaskList
            //
            this.controlTaskList.AllowDrop = true;
            this.controlTaskList.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            this.controlTaskList.BackColor = System.Drawing.Color.Transparent;
            this.controlTaskList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlTaskList.Location = new System.Drawing.Point(0, 0);
            this.controlTaskList.Name = "controlTaskList";
            this.controlTaskList.ProcessEvents = true;
            this.controlTaskList.RefreshWhileHidden = false;
            this.controlTaskList.ShowRowFilters = true;
            this.controlTaskList.Size = new System.Drawing.Size(931, 467);
            this.controlTaskList.TabIndex = 0;
            // 
            // FormTaskListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.ClientSize = new System.Drawing.Size(931, 467);
            this.Controls.Add(this.controlTaskList);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormTaskListView";
            this.ShowInTaskbar = false;
            this.Text = "Tasks";
            this.Activated += new System.EventHandler(this.FormTaskListView_Activated);
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// Single event list filling a borderless form, set up in the same way as the note form.
    /// </summary>
    public class FormEventListView : System.Windows.Forms.Form
    {
        #region CONSTRUCTION & DISPOSAL

        public FormEventListView()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            // Unhooked during every Dispose call, matching the subscription made in
            // InitializeComponent.
            this.Activated -= new EventHandler(this.FormEventListView_Activated);
            base.Dispose(disposing);
        }

        #endregion

        #region DATA

        public ControlEventList ListView
        {
            get { return this.controlEventList; }
        }
        #endregion
        #region EVENT HANDLERS

        /// <summary>
        /// Any exception from the list's Activate is shown to the user instead of escaping the
        /// event.
        /// </summary>
        private void FormEventListView_Activated(object sender, System.EventArgs e)
        {
            try { this.controlEventList.Activate(); }
            catch (Exception ex) { ErrorHandler.DisplayError(ex); }
        }

        #endregion

        #region INITIALIZATION

        private System.ComponentModel.IContainer components;
        private ControlEventList controlEventList;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEventListView));
            this.controlEventList = new ControlEventList();
            this.SuspendLayout();
            //
            // controlEventList
            //
            this.controlEventList.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            this.controlEventList.BackColor = System.Drawing.Color.Transparent;
            this.controlEventList.ColumnButtonVisible = true;
            this.controlEventList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlEventList.Location = new System.Drawing.Point(0, 0);
            this.controlEventList.Name = "controlEventList";
            this.controlEventList.ProcessEvents = true;
            this.controlEventList.RefreshWhileHidden = false;
            this.controlEventList.ShowRowFilters = true;
            this.controlEventList.Size = new System.Drawing.Size(931, 467);
            this.controlEventList.TabIndex = 0;
            // 
            // FormEventListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.ClientSize = new System.Drawing.Size(931, 467);
            this.Controls.Add(this.controlEventList);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormEventListView";
            this.ShowInTaskbar = false;
            this.Text = "Events";
            this.Activated += new System.EventHandler(this.FormEventListView_Activated);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
