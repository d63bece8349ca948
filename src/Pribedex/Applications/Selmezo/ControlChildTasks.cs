/*
 * A panel for the subtasks of one root appointment. A task list fills the left, a splitter and
 * details pane sit on the right, and a toolbar with three tools runs along the top. Selecting a
 * row sends that appointment to the details pane and turns the Remove tool on or off. Toolbar
 * clicks are dispatched by tool key to add an existing task, add a new one or remove the
 * selection. Each link edit rewrites the task's TaskData on the appointment's Tag, refreshes the
 * list and raises ChildTasksChanged. RootTask must be set before the add tools are used, because
 * both read the root's task data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Pribedex.Applications.Selmezo.Data;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
	/// <summary>
	/// Panel that lists the subtasks of RootTask, shows the selected subtask's details on the right
	/// and lets the user attach existing tasks as children.
	/// </summary>
	public class ControlChildTasks : LocalizableControl
	{		
		#region Designer generated code
				
		/// <summary>
		/// The list control holds the root task that the RootTask property exposes, and its
		/// RefreshList and SelectedTask drive every action below.
		/// </summary>
		private ControlTasks controlTasksChildren;
		private UltraSplitter ultraSplitterChildTasks;
		/// <summary>
		/// Shows whichever child appointment is selected in controlTasksChildren.
		/// </summary>
		private ControlDetails controlDetailsChildTask;
		private UltraToolbarsManager ultraToolbarsManager;
		private UltraToolbarsDockArea _ControlChildTasks_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _ControlChildTasks_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _ControlChildTasks_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _ControlChildTasks_Toolbars_Dock_Area_Bottom;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Exceptions thrown while disposing are caught and ignored, so Dispose itself never
		/// throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if(disposing)
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch
			{}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolbarMain");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Existing...");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add New...");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRemoveChild = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Existing...");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add New...");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			controlTasksChildren = new Pribedex.Applications.Selmezo.ControlTasks();
			ultraSplitterChildTasks = new Infragistics.Win.Misc.UltraSplitter();
			controlDetailsChildTask = new Pribedex.Applications.Selmezo.ControlDetails();
			ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			_ControlChildTasks_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			_ControlChildTasks_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			_ControlChildTasks_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			_ControlChildTasks_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)(ultraToolbarsManager)).BeginInit();
			this.SuspendLayout();

			controlTasksChildren.BackColor = System.Drawing.Color.Transparent;
			controlTasksChildren.Dock = System.Windows.Forms.DockStyle.Fill;
			controlTasksChildren.Location = new System.Drawing.Point(0, 35);
			controlTasksChildren.Name = "controlTasksChildren";
			controlTasksChildren.RootTask = null;
			controlTasksChildren.Size = new System.Drawing.Size(766, 203);
			controlTasksChildren.TabIndex = 3;
			controlTasksChildren.WhiteIsTransparent = false;
			controlTasksChildren.AfterSelectChanged += new System.EventHandler(this.controlTasksChildren_AfterSelectChanged);

			ultraSplitterChildTasks.BackColor = System.Drawing.SystemColors.Control;
			ultraSplitterChildTasks.Dock = System.Windows.Forms.DockStyle.Right;
			ultraSplitterChildTasks.Location = new System.Drawing.Point(766, 35);
			ultraSplitterChildTasks.Name = "ultraSplitterChildTasks";
			ultraSplitterChildTasks.RestoreExtent = 457;
			ultraSplitterChildTasks.Size = new System.Drawing.Size(8, 203);
			ultraSplitterChildTasks.TabIndex = 5;

			controlDetailsChildTask.BackColor = System.Drawing.Color.Transparent;
			controlDetailsChildTask.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			controlDetailsChildTask.CurrentObject = new System.DateTime(2015, 12, 6, 0, 0, 0, 0);
			controlDetailsChildTask.DefaultText = "Click a subtask to see its details here.";
			controlDetailsChildTask.Dock = System.Windows.Forms.DockStyle.Right;
			controlDetailsChildTask.EnableDefaultText = true;
			controlDetailsChildTask.Location = new System.Drawing.Point(774, 35);
			controlDetailsChildTask.Name = "controlDetailsChildTask";
			controlDetailsChildTask.ShowContentSelector = false;
			controlDetailsChildTask.ShowNavigationButtons = true;
			controlDetailsChildTask.ShowToolbarButtons = true;
			controlDetailsChildTask.Size = new System.Drawing.Size(0, 203);
			controlDetailsChildTask.TabIndex = 4;
			
			appearance1.BackColor = System.Drawing.Color.Transparent;
			appearance1.BackColor2 = System.Drawing.Color.Transparent;
			this.ultraToolbarsManager.Appearance = appearance1;
			this.ultraToolbarsManager.DesignerFlags = 1;
			this.ultraToolbarsManager.DockWithinContainer = this;
			this.ultraToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
			this.ultraToolbarsManager.LockToolbars = true;
			this.ultraToolbarsManager.ShowFullMenusDelay = 500;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool4,
            buttonToolRemoveChild});
			ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
			ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			ultraToolbar1.Text = "ToolbarMain";
			this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
			appearance4.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.TaskHS;
			buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
			buttonTool5.SharedPropsInternal.Caption = "Add Existing...";
			buttonTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance12.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.plus_16;
			buttonTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
			buttonTool8.SharedPropsInternal.Caption = "Add New...";
			buttonTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance13.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.deletetask;
			buttonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
			buttonTool9.SharedPropsInternal.Caption = "Remove";
			buttonTool9.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool9.SharedPropsInternal.Enabled = false;
			this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool8,
            buttonTool9});
			this.ultraToolbarsManager.UseAppStyling = false;
			this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
						
			_ControlChildTasks_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_ControlChildTasks_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.Transparent;
			_ControlChildTasks_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			_ControlChildTasks_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			_ControlChildTasks_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
			_ControlChildTasks_Toolbars_Dock_Area_Left.Name = "_ControlChildTasks_Toolbars_Dock_Area_Left";
			_ControlChildTasks_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 203);
			_ControlChildTasks_Toolbars_Dock_Area_Left.ToolbarsManager = ultraToolbarsManager;
			_ControlChildTasks_Toolbars_Dock_Area_Left.UseAppStyling = false;
			
			_ControlChildTasks_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_ControlChildTasks_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.Transparent;
			_ControlChildTasks_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			_ControlChildTasks_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			_ControlChildTasks_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(774, 35);
			_ControlChildTasks_Toolbars_Dock_Area_Right.Name = "_ControlChildTasks_Toolbars_Dock_Area_Right";
			_ControlChildTasks_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 203);
			_ControlChildTasks_Toolbars_Dock_Area_Right.ToolbarsManager = ultraToolbarsManager;
			_ControlChildTasks_Toolbars_Dock_Area_Right.UseAppStyling = false;
			
			_ControlChildTasks_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_ControlChildTasks_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.Transparent;
			_ControlChildTasks_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			_ControlChildTasks_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			_ControlChildTasks_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			_ControlChildTasks_Toolbars_Dock_Area_Top.Name = "_ControlChildTasks_Toolbars_Dock_Area_Top";
			_ControlChildTasks_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(774, 35);
			_ControlChildTasks_Toolbars_Dock_Area_Top.ToolbarsManager = ultraToolbarsManager;
			_ControlChildTasks_Toolbars_Dock_Area_Top.UseAppStyling = false;
			
			_ControlChildTasks_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_ControlChildTasks_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.Transparent;
			_ControlChildTasks_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			_ControlChildTasks_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			_ControlChildTasks_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 238);
			_ControlChildTasks_Toolbars_Dock_Area_Bottom.Name = "_ControlChildTasks_Toolbars_Dock_Area_Bottom";
			_ControlChildTasks_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(774, 0);
			_ControlChildTasks_Toolbars_Dock_Area_Bottom.ToolbarsManager = ultraToolbarsManager;
			_ControlChildTasks_Toolbars_Dock_Area_Bottom.UseAppStyling = false;
			
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(controlTasksChildren);
			this.Controls.Add(ultraSplitterChildTasks);
			this.Controls.Add(controlDetailsChildTask);
			this.Controls.Add(_ControlChildTasks_Toolbars_Dock_Area_Left);
			this.Controls.Add(_ControlChildTasks_Toolbars_Dock_Area_Right);
			this.Controls.Add(_ControlChildTasks_Toolbars_Dock_Area_Top);
			this.Controls.Add(_ControlChildTasks_Toolbars_Dock_Area_Bottom);
			this.Name = "ControlChildTasks";
			this.Size = new System.Drawing.Size(774, 238);
			((System.ComponentModel.ISupportInitialize)(ultraToolbarsManager)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
		/// <summary>
		/// Raised with null event args before the add-existing or add-new dialog opens; Remove does
		/// not raise it.
		/// </summary>
		public event EventHandler AddChildCommanded;
		/// <summary>
		/// Raised with null event args after a child link was added or removed, so owners can react
		/// to the changed hierarchy.
		/// </summary>
		public event EventHandler ChildTasksChanged;
		/// <summary>
		/// Forwards to the list control, so this class keeps no copy of the root.
		/// </summary>
		public Appointment RootTask
		{
			get
			{
				return controlTasksChildren.RootTask;}
			set
			{
				controlTasksChildren.RootTask = value;
			}
		}
		/// <summary>
		/// True only when the list shows at least one row.
		/// </summary>
		public bool HasChildTasks
		{
			get
			{
				return controlTasksChildren.RowCount > 0;
			}
		}
		public ControlChildTasks()
		{
			InitializeComponent();
			// Must follow InitializeComponent, which creates ultraToolbarsManager and its tools;
			// before that call the manager is null and the lookups by key would fail.
			InitializeStrings();
		}
		protected override void InitializeStrings()
		{
			// When SR is not initialized, the captions and default text set in InitializeComponent
			// stay as they are.
			if ( SR.IsInitialized ) 
			{			
				// Only the captions are localized. The tool keys stay fixed because
				// ultraToolbarsManager_ToolClick switches on them.
				ultraToolbarsManager.Tools["Add Existing..."].SharedProps.Caption = SR.GetString("ADD_EXISTING");
				ultraToolbarsManager.Tools["Add New..."].SharedProps.Caption     = SR.GetString("ADD_NEW");
				ultraToolbarsManager.Tools["Remove"].SharedProps.Caption          = SR.GetString("REMOVE");
				controlDetailsChildTask.DefaultText                                = SR.GetString("CLICK_FOR_SUBTASK_DETAILS");
			}
		}
		public void RefreshList()
		{
			try
			{
				// A failure is recorded with StackError and then rethrown to the caller.
				controlTasksChildren.RefreshList();				
			}
			catch(Exception ex)
			{
				ErrorHandler.StackError(ex);
                throw ex;
			}
		}
		private void AddExistingChild()
		{
			try
			{
				// Each selected task becomes a child of this root task.
				Appointment root = controlTasksChildren.RootTask;

				// The parent's UID is read once, before the dialog, and copied into every selected
				// task's ParentId.
				TaskData parentTask = Utilities.GetTaskData(root);
				
				bool refresh = false;

				using(FormTaskBrowser ft = new FormTaskBrowser(root, true))
				{
					if(ft.ShowDialog() == DialogResult.OK)
					{
						foreach(Appointment task in ft.SelectedTasks)
						{
							TaskData t = Utilities.GetTaskData(task);
							t.ParentId				= parentTask.UID;
							// The sequence number is bumped and the timestamp renewed so the
							// edited task data reads as a newer revision.
							t.SequenceNumber		= t.SequenceNumber+1;
							t.TimeStampTicks		= Utilities.GetCurrentTimestamp().Ticks;
							
							// The edited data is stored back on the appointment's Tag as a new
							// SerializableTaskData.
							task.Tag =  new SerializableTaskData(t);
							refresh	 = true;
						}
					}
				}
				// The list is refreshed even when the dialog was cancelled.
				controlTasksChildren.RefreshList();

				// Raised only when at least one task was attached, with null event args.
				if(refresh && ChildTasksChanged != null)
					ChildTasksChanged(this, null);		
			}
			catch(Exception ex)
			{
				ErrorHandler.StackError(ex);
                throw ex;
			}
		}
		/// <summary>
		/// Opens the task editor on a new task of the root task's calendar, a subtask of the root;
		/// once it is saved the list shows it.
		/// </summary>
		private void AddNewChild()
		{
			try
			{
				Appointment root = controlTasksChildren.RootTask;

				TaskData t = new TaskData();
				// A fresh GUID string identifies the new task, and ParentId links it to the root
				// before the editor opens.
				t.UID = Guid.NewGuid().ToString();
				t.ParentId = Utilities.GetTaskData(root).UID;

				Appointment task = new Appointment(DateTime.MinValue, DateTime.MinValue);
				// The new appointment gets the root's Owner, so it lands with the same owner as
				// its parent.
				task.Owner = root.Owner;
				task.Tag = new SerializableTaskData(t);

				using(FormTask editor = new FormTask(Utilities.MainForm, task, false))
				{
					// The dialog result is ignored; whether the task was saved is decided
					// afterwards by looking it up in the main form's appointments.
					editor.ShowDialog(this);
				}
				controlTasksChildren.RefreshList();

				// the task is in the calendar only once it was saved
				if(Utilities.MainForm.CalendarInfo.Appointments.IndexOf(task) >= 0 && ChildTasksChanged != null)
					ChildTasksChanged(this, null);
			}
			catch(Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw ex;
			}
		}
		/// <summary>
		/// Makes the selected subtask a task of its own again.
		/// </summary>
		private void RemoveChild()
		{
			try
			{
				// Only the single selected row is detached; with no selection the method returns
				// without refreshing or raising ChildTasksChanged.
				Appointment task = controlTasksChildren.SelectedTask;
				if(task == null)
					return;

				TaskData t = Utilities.GetTaskData(task);
				// An empty ParentId unlinks the task, and the same revision bump as in
				// AddExistingChild follows.
				t.ParentId				= "";
				t.SequenceNumber		= t.SequenceNumber+1;
				t.TimeStampTicks		= Utilities.GetCurrentTimestamp().Ticks;

				task.Tag = new SerializableTaskData(t);
				controlTasksChildren.RefreshList();

				if(ChildTasksChanged != null)
					ChildTasksChanged(this, null);
			}
			catch(Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw ex;
			}
		}

		private void controlTasksChildren_AfterSelectChanged(object sender, EventArgs e)
		{
			try
			{
				Appointment a = controlTasksChildren.SelectedTask;

				controlDetailsChildTask.CurrentObject = a;

				// With no selection the splitter collapses, hiding the details pane.
				ultraSplitterChildTasks.Collapsed	= a == null;
				
				// Remove is enabled only while a subtask is selected.
				ultraToolbarsManager.Tools["Remove"].SharedProps.Enabled = a!=null;
			}
			catch(Exception ex)
			{
				// Errors are shown to the user instead of being rethrown out of the event handler.
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			try
			{
				// Matches the fixed tool keys, not the localized captions, so localization does
				// not affect dispatch; an unmatched key does nothing.
				switch(e.Tool.Key)
				{					
					// AddChildCommanded fires before the browser dialog opens, so listeners run
					// before any child is added.
					case "Add Existing...":			if(AddChildCommanded != null) AddChildCommanded(this, null);
													// Exceptions rethrown by the add and remove methods
													// are caught below and displayed through
													// DisplayError.
													AddExistingChild();						
													break;
					case "Add New...":				if(AddChildCommanded != null) AddChildCommanded(this, null);
													AddNewChild();						
													break;
					case "Remove":					RemoveChild();					
													break;
				}
			}
			catch(Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}
	}
}
