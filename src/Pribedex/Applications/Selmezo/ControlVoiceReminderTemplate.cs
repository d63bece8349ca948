/*
 * Edits a reminder template whose stored text uses bracketed tags such as [Title], while the
 * editor shows localized labels instead. InitializeStrings fills a tag-to-label dictionary and
 * sets each toolbar button's caption to the same label. TemplateText converts between the two
 * forms: tags become labels when text is set, and labels become tags when it is read. Clicking a
 * button inserts its caption at the caret, and edits in the inner editor are passed on through
 * ValueChanged.
 */
namespace Pribedex.Applications.Selmezo
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using Infragistics.Win.UltraWinToolbars;
	using Infragistics.Win.FormattedLinkLabel;
	using System.Collections.Specialized;

	/// <summary>
	/// Editor for voice reminder message templates.
	/// </summary>
	public class ControlVoiceReminderTemplate : LocalizableControl
	{
		#region Constructors

		public ControlVoiceReminderTemplate()
		{
			InitializeComponent();

			// Must follow InitializeComponent, since the Tools lookups need the designer-created
			// tools.
			this.InitializeStrings();
		}

		#endregion

		#region Methods (overridden)

		/// <summary>
		/// Each mapping value and the matching button caption come from the same resource string.
		/// Because of this, a label inserted by a button click is exactly the text that
		/// TemplateText searches for.
		/// </summary>
		protected override void InitializeStrings()
		{
			if (SR.IsInitialized)
			{
				// Cleared first because Add throws on a key already present, so a second call
				// would otherwise fail. If SR is not initialized, the mapping stays empty and the
				// buttons keep their designer captions, which are the tags themselves.
				m_templateKeyMapping.Clear();

				m_templateKeyMapping.Add("[Recipient]", SR.GetString("TEMPLATE_RECIPIENT"));
				m_templateKeyMapping.Add("[Title]", SR.GetString("TEMPLATE_TITLE"));
				m_templateKeyMapping.Add("[When]", SR.GetString("TEMPLATE_WHEN"));
				m_templateKeyMapping.Add("[Until Begin]", SR.GetString("TEMPLATE_UNTIL_BEGIN"));
				m_templateKeyMapping.Add("[Duration]", SR.GetString("TEMPLATE_DURATION"));
				m_templateKeyMapping.Add("[Location]", SR.GetString("TEMPLATE_LOCATION"));
				m_templateKeyMapping.Add("[Description]", SR.GetString("TEMPLATE_DESCRIPTION"));

				// The tool keys must match both the mapping keys and the tool names given in the
				// designer.
				this.ultraToolbarsManager.Tools["[Recipient]"].SharedProps.Caption = SR.GetString("TEMPLATE_RECIPIENT");
				this.ultraToolbarsManager.Tools["[Recipient]"].SharedProps.ToolTipText = SR.GetString("TEMPLATE_RECIPIENT_TOOLTIP");
				this.ultraToolbarsManager.Tools["[Title]"].SharedProps.Caption = SR.GetString("TEMPLATE_TITLE");
				this.ultraToolbarsManager.Tools["[Title]"].SharedProps.ToolTipText = SR.GetString("TEMPLATE_TITLE_TOOLTIP");
				this.ultraToolbarsManager.Tools["[When]"].SharedProps.Caption = SR.GetString("TEMPLATE_WHEN");
				this.ultraToolbarsManager.Tools["[When]"].SharedProps.ToolTipText = SR.GetString("TEMPLATE_WHEN_TOOLTIP");
				this.ultraToolbarsManager.Tools["[Until Begin]"].SharedProps.Caption = SR.GetString("TEMPLATE_UNTIL_BEGIN");
				this.ultraToolbarsManager.Tools["[Until Begin]"].SharedProps.ToolTipText = SR.GetString("TEMPLATE_UNTIL_BEGIN_TOOLTIP");
				this.ultraToolbarsManager.Tools["[Duration]"].SharedProps.Caption = SR.GetString("TEMPLATE_DURATION");
				this.ultraToolbarsManager.Tools["[Duration]"].SharedProps.ToolTipText = SR.GetString("TEMPLATE_DURATION");
				this.ultraToolbarsManager.Tools["[Location]"].SharedProps.Caption = SR.GetString("TEMPLATE_LOCATION");
				this.ultraToolbarsManager.Tools["[Location]"].SharedProps.ToolTipText = SR.GetString("TEMPLATE_LOCATION");
				this.ultraToolbarsManager.Tools["[Description]"].SharedProps.Caption = SR.GetString("TEMPLATE_DESCRIPTION");
				this.ultraToolbarsManager.Tools["[Description]"].SharedProps.ToolTipText = SR.GetString("TEMPLATE_DESCRIPTION");
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Raised by ultraFormattedTextEditor_ValueChanged. It stays null until something
		/// subscribes.
		/// </summary>
		public event System.EventHandler ValueChanged;

		#endregion Properties

		/// <summary>
		/// The mapping of display tags and machine tags
		/// </summary>
		private StringDictionary m_templateKeyMapping = new StringDictionary();

		#region Methods (public)

		#region Properties (public)

		/// <summary>
		/// The full text represended in the editor control
		/// </summary>
		public string TemplateText
		{
			// Replacements run one after another in the order of the Tools collection. If one
			// label contains another, the result depends on that order. For example, if [Title]
			// mapped to a label "X", the text "Hi X" would be returned as "Hi [Title]".
			get
			{
				// The text of the control needs to be converted from the human-readable template mask.
				string interpretedValue = this.ultraFormattedTextEditor.Text;

				// Turns every localized label back into its tag. Labels must therefore differ from
				// one another and from ordinary words, because any matching text the user typed
				// also becomes a tag. With an empty mapping the text is returned unchanged.
				foreach (ToolBase tool in this.ultraToolbarsManager.Tools)
				{
					// Only tools whose key is present in the mapping take part. With an empty
					// mapping, no tool matches.
					string key = tool.Key;
					if (this.m_templateKeyMapping.ContainsKey(key))
					{
						interpretedValue = interpretedValue.Replace(this.m_templateKeyMapping[key], key);
					}
				}

				return interpretedValue;
			}
			// This is the reverse of the getter. Reading the value back returns the original only
			// when none of the labels already appeared in it as plain text. A null value throws at
			// the first Replace when the mapping has entries; with an empty mapping, null is
			// passed straight to the editor.
			set
			{
				// The value for the control must show a human-readable text mask, and not the secret keys used
				// to identify the message fields.
				string interpretedValue = value;

				foreach (ToolBase tool in this.ultraToolbarsManager.Tools)
				{
					string key = tool.Key;
					if (this.m_templateKeyMapping.ContainsKey(key))
					{
						interpretedValue = interpretedValue.Replace(key, this.m_templateKeyMapping[key]);
					}
				}

				this.ultraFormattedTextEditor.Text = interpretedValue;
			}
		}

		/// <summary>
		/// Sets whether or not the Tag for Location is shown on this control
		/// </summary>
		public bool ShowLocationTag
		{
			set
			{
				// Only hides the button; location labels already in the text are still converted
				// by TemplateText.
				this.ultraToolbarsManager.Tools["[Location]"].SharedProps.Visible = value;
			}
		}

		#endregion Properties (public)

		#endregion Methods (public)

		#region Methods (private)

		/// <summary>
		/// Uses the caption rather than the tool key. When SR was not initialized, the caption is
		/// still the designer caption, which is the tag itself, so the tag is inserted directly.
		/// </summary>
		private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			try
			{
				// Inserts the caption, which InitializeStrings sets to the same localized label
				// stored in the mapping. That match is what lets TemplateText turn the inserted
				// label back into a tag.
				this.ultraFormattedTextEditor.EditInfo.InsertValue(e.Tool.SharedProps.Caption);
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraFormattedTextEditor_ValueChanged(object sender, System.EventArgs e)
		{
			// Errors thrown by subscribers are shown through ErrorHandler rather than passed back
			// into the editor's event.
			try
			{
				if (this.ValueChanged != null)
				{
					// Raised with the inner editor as sender, not this control.
					this.ValueChanged(sender, e);
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		#endregion Methods (private)

		protected override void Dispose(bool disposing)
		{
			try
			{
				// Handlers are detached before disposing; any error here is ignored so base
				// disposal still runs.
				this.ultraFormattedTextEditor.ValueChanged -= new System.EventHandler(this.ultraFormattedTextEditor_ValueChanged);
				this.ultraToolbarsManager.ToolClick -= new ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
			}
			catch
			{
			}

			// The components container is only disposed when disposing is true. It owns the
			// toolbars manager, which was created with it.
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region Designer

		private System.ComponentModel.IContainer components;
		private UltraFormattedTextEditor ultraFormattedTextEditor;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlVoiceReminderTemplate_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlVoiceReminderTemplate_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlVoiceReminderTemplate_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlVoiceReminderTemplate_Toolbars_Dock_Area_Bottom;

		/// <summary>
		/// Each tag has two ButtonTool objects with the same key. One is placed on the toolbar; the
		/// other, in the manager's Tools collection, holds the shared caption and tooltip. The
		/// Tools["..."] lookups in InitializeStrings reach these shared properties, and changes
		/// there apply to the toolbar buttons too. The initial editor value contains raw tags, not
		/// localized labels.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbarControlVoiceReminderTemplateToolbarsTools = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRecipient = new Infragistics.Win.UltraWinToolbars.ButtonTool("[Recipient]");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolTitle = new Infragistics.Win.UltraWinToolbars.ButtonTool("[Title]");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolWhen = new Infragistics.Win.UltraWinToolbars.ButtonTool("[When]");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolUntilBegin = new Infragistics.Win.UltraWinToolbars.ButtonTool("[Until Begin]");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDuration = new Infragistics.Win.UltraWinToolbars.ButtonTool("[Duration]");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolLocation = new Infragistics.Win.UltraWinToolbars.ButtonTool("[Location]");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDescription = new Infragistics.Win.UltraWinToolbars.ButtonTool("[Description]");
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolTitle2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("[Title]");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolWhen2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("[When]");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolUntilBegin2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("[Until Begin]");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRecipient2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("[Recipient]");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDuration2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("[Duration]");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolLocation2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("[Location]");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDescription2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("[Description]");
			this.ultraFormattedTextEditor = new UltraFormattedTextEditor();
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraFormattedTextEditor
			// 
			this.ultraFormattedTextEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraFormattedTextEditor.Location = new System.Drawing.Point(0, 23);
			this.ultraFormattedTextEditor.Name = "ultraFormattedTextEditor";
			this.ultraFormattedTextEditor.Size = new System.Drawing.Size(434, 291);
			this.ultraFormattedTextEditor.TabIndex = 2;
			this.ultraFormattedTextEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
			this.ultraFormattedTextEditor.Value = "Hello [Recipient]. This is an automated reminder. [Title], [When].";
			this.ultraFormattedTextEditor.ValueChanged += new System.EventHandler(this.ultraFormattedTextEditor_ValueChanged);
			// 
			// _ControlVoiceReminderTemplate_Toolbars_Dock_Area_Left
			// 
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 23);
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Left.Name = "_ControlVoiceReminderTemplate_Toolbars_Dock_Area_Left";
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 291);
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Left.UseAppStyling = false;
			// 
			// ultraToolbarsManager
			// 
			this.ultraToolbarsManager.DesignerFlags = 1;
			this.ultraToolbarsManager.DockWithinContainer = this;
			this.ultraToolbarsManager.ShowFullMenusDelay = 500;
			ultraToolbarControlVoiceReminderTemplateToolbarsTools.DockedColumn = 0;
			ultraToolbarControlVoiceReminderTemplateToolbarsTools.DockedRow = 0;
			ultraToolbarControlVoiceReminderTemplateToolbarsTools.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolRecipient,
            buttonToolTitle,
            buttonToolWhen,
            buttonToolUntilBegin,
            buttonToolDuration,
            buttonToolLocation,
            buttonToolDescription});
			ultraToolbarControlVoiceReminderTemplateToolbarsTools.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbarControlVoiceReminderTemplateToolbarsTools.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbarControlVoiceReminderTemplateToolbarsTools.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			appearance34.FontData.SizeInPoints = 8F;
			ultraToolbarControlVoiceReminderTemplateToolbarsTools.Settings.Appearance = appearance34;
			ultraToolbarControlVoiceReminderTemplateToolbarsTools.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			ultraToolbarControlVoiceReminderTemplateToolbarsTools.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.Hidden;
			ultraToolbarControlVoiceReminderTemplateToolbarsTools.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			ultraToolbarControlVoiceReminderTemplateToolbarsTools.Text = "UltraToolbar";
			this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbarControlVoiceReminderTemplateToolbarsTools});
			buttonToolTitle2.SharedPropsInternal.Caption = "[Title]";
			buttonToolTitle2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonToolTitle2.SharedPropsInternal.ToolTipText = "This tag will be replaced with the event or task title.";
			buttonToolWhen2.SharedPropsInternal.Caption = "[When]";
			buttonToolWhen2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonToolWhen2.SharedPropsInternal.ToolTipText = "This tag will be replaced with the time the event or task is scheduled to begin. E" +
    "xample: \"Today at 3 PM\".";
			buttonToolUntilBegin2.SharedPropsInternal.Caption = "[Until Begin]";
			buttonToolUntilBegin2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonToolUntilBegin2.SharedPropsInternal.ToolTipText = "This tag will be replaced with the time left until the event or task is scheduled" +
    " to begin. Example: \"2 hours\".";
			buttonToolRecipient2.SharedPropsInternal.Caption = "[Recipient]";
			buttonToolRecipient2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonToolRecipient2.SharedPropsInternal.ToolTipText = "This tag will be replaced with the reminder recipient\'s first name.";
			buttonToolDuration2.SharedPropsInternal.Caption = "[Duration]";
			buttonToolDuration2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonToolDuration2.SharedPropsInternal.ToolTipText = "This tag will be replaced with the event or task duration. Example: \"30 minutes\"" +
    ".";
			buttonToolLocation2.SharedPropsInternal.Caption = "[Location]";
			buttonToolLocation2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonToolLocation2.SharedPropsInternal.ToolTipText = "This tag will be replaced with the event location or address.";
			buttonToolDescription2.SharedPropsInternal.Caption = "[Description]";
			buttonToolDescription2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonToolDescription2.SharedPropsInternal.ToolTipText = "This tag will be replaced with the full event description or task details, as spe" +
    "cified on another tab.";
			this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolTitle2,
            buttonToolWhen2,
            buttonToolUntilBegin2,
            buttonToolRecipient2,
            buttonToolDuration2,
            buttonToolLocation2,
            buttonToolDescription2});
			this.ultraToolbarsManager.UseAppStyling = false;
			this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
			// 
			// _ControlVoiceReminderTemplate_Toolbars_Dock_Area_Right
			// 
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(434, 23);
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Right.Name = "_ControlVoiceReminderTemplate_Toolbars_Dock_Area_Right";
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 291);
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Right.UseAppStyling = false;
			// 
			// _ControlVoiceReminderTemplate_Toolbars_Dock_Area_Top
			// 
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Top.Name = "_ControlVoiceReminderTemplate_Toolbars_Dock_Area_Top";
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(434, 23);
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Top.UseAppStyling = false;
			// 
			// _ControlVoiceReminderTemplate_Toolbars_Dock_Area_Bottom
			// 
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 314);
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Bottom.Name = "_ControlVoiceReminderTemplate_Toolbars_Dock_Area_Bottom";
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(434, 0);
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
			this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Bottom.UseAppStyling = false;
			// 
			// ControlVoiceReminderTemplate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.ultraFormattedTextEditor);
			this.Controls.Add(this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._ControlVoiceReminderTemplate_Toolbars_Dock_Area_Bottom);
			this.Name = "ControlVoiceReminderTemplate";
			this.Size = new System.Drawing.Size(434, 314);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
