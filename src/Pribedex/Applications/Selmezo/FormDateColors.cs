/*
 * Keeps one display color per weekday in static fields shared across the program, and provides a
 * dialog to edit them. InitializeFromProgramSettings fills the statics from program settings. Each
 * new form copies the statics into a seven-row data source bound to the grid, where rows 0 to 6
 * are Sunday to Saturday. Edits go through a hidden color picker that serves as the Color column's
 * editor. Only the OK click copies the rows back into the statics, so Cancel, Escape and Restore
 * Defaults alone leave them unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
	public class FormDateColors : LocalizableForm
	{
		#region Master Color Constants

		/// <summary>
		/// These start as red for Sunday and Saturday and black for the other days, and keep those
		/// values until InitializeFromProgramSettings or an OK click overwrites them.
		/// </summary>
		static Color m_sundayColor = Color.Red;
		static Color m_mondayColor = Color.Black;
		static Color m_tuesdayColor = Color.Black;
		static Color m_wednesdayColor = Color.Black;
		static Color m_thursdayColor = Color.Black;
		static Color m_fridayColor = Color.Black;
		static Color m_saturdayColor = Color.Red;

		/// <summary>
		/// Read-only accessors for other code; the only writers of the fields are
		/// InitializeFromProgramSettings and ultraButtonOK_Click.
		/// </summary>
		public static Color SundayColor { get { return m_sundayColor; } }
		public static Color MondayColor { get { return m_mondayColor; } }
		public static Color TuesdayColor { get { return m_tuesdayColor; } }
		public static Color WednesdayColor { get { return m_wednesdayColor; } }
		public static Color ThursdayColor { get { return m_thursdayColor; } }
		public static Color FridayColor { get { return m_fridayColor; } }
		public static Color SaturdayColor { get { return m_saturdayColor; } }

		public static void InitializeFromProgramSettings()
		{
			// The days are assigned one by one, so if a conversion throws partway, the earlier
			// days already hold their new colors and the later days keep their old ones; the error
			// is stacked and rethrown to the caller.
			try
			{
				m_sundayColor = Utilities.GetFriendlyColor(ProgramSettings.SundayUsesColorValue);
				m_mondayColor = Utilities.GetFriendlyColor(ProgramSettings.MondayUsesColorValue);
				m_tuesdayColor = Utilities.GetFriendlyColor(ProgramSettings.TuesdayUsesColorValue);
				m_wednesdayColor = Utilities.GetFriendlyColor(ProgramSettings.WednesdayUsesColorValue);
				m_thursdayColor = Utilities.GetFriendlyColor(ProgramSettings.ThursdayUsesColorValue);
				m_fridayColor = Utilities.GetFriendlyColor(ProgramSettings.FridayUsesColorValue);
				m_saturdayColor = Utilities.GetFriendlyColor(ProgramSettings.SaturdayUsesColorValue);
			}
			catch (Exception err)
			{
				ErrorHandler.StackError(err);
				throw;
			}
		}

		#endregion

		public FormDateColors()
		{
			InitializeComponent();
			InitializeStrings();
		}
		protected override void InitializeStrings()
		{
			// When SR is not initialized, headers, buttons and rows keep their designer values:
			// English day names and the default colors, not the current statics.
			if (SR.IsInitialized)
			{
				ultraGridDays.DisplayLayout.Bands[0].Columns["Day"].Header.Caption = SR.GetString("DAY");
				ultraGridDays.DisplayLayout.Bands[0].Columns["Color"].Header.Caption = SR.GetString("COLOR");

				this.ultraButtonHelp.Text = SR.GetString("HELP");
				this.ultraButtonCancel.Text = SR.GetString("CANCEL");
				this.ultraButtonOK.Text = SR.GetString("OK");
				this.ultraButtonDefaults.Text = SR.GetString("RESTORE_DEFAULTS");

				this.Text = SR.GetString("DAY_COLORS");

				// The row index is the weekday position, Sunday = 0 through Saturday = 6;
				// ultraButtonOK_Click and ultraButtonDefaults_Click depend on the same order.
				this.ultraDataSourceDays.Rows[0].SetCellValue("Day", Utilities.CalendarInfo.DaysOfWeek[Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Sunday].LongDescriptionResolved);
				this.ultraDataSourceDays.Rows[1].SetCellValue("Day", Utilities.CalendarInfo.DaysOfWeek[Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Monday].LongDescriptionResolved);
				this.ultraDataSourceDays.Rows[2].SetCellValue("Day", Utilities.CalendarInfo.DaysOfWeek[Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Tuesday].LongDescriptionResolved);
				this.ultraDataSourceDays.Rows[3].SetCellValue("Day", Utilities.CalendarInfo.DaysOfWeek[Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Wednesday].LongDescriptionResolved);
				this.ultraDataSourceDays.Rows[4].SetCellValue("Day", Utilities.CalendarInfo.DaysOfWeek[Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Thursday].LongDescriptionResolved);
				this.ultraDataSourceDays.Rows[5].SetCellValue("Day", Utilities.CalendarInfo.DaysOfWeek[Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Friday].LongDescriptionResolved);
				this.ultraDataSourceDays.Rows[6].SetCellValue("Day", Utilities.CalendarInfo.DaysOfWeek[Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Saturday].LongDescriptionResolved);

				this.ultraDataSourceDays.Rows[0].SetCellValue("Color", m_sundayColor);
				this.ultraDataSourceDays.Rows[1].SetCellValue("Color", m_mondayColor);
				this.ultraDataSourceDays.Rows[2].SetCellValue("Color", m_tuesdayColor);
				this.ultraDataSourceDays.Rows[3].SetCellValue("Color", m_wednesdayColor);
				this.ultraDataSourceDays.Rows[4].SetCellValue("Color", m_thursdayColor);
				this.ultraDataSourceDays.Rows[5].SetCellValue("Color", m_fridayColor);
				this.ultraDataSourceDays.Rows[6].SetCellValue("Color", m_saturdayColor);
			}
		}
		/// <summary>
		/// The OK button's DialogResult is OK, so the form closes after this handler. A cell value
		/// that is not a Color makes the cast throw; the rows before it are already committed, and
		/// the error is displayed.
		/// </summary>
		private void ultraButtonOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_sundayColor = (Color)this.ultraDataSourceDays.Rows[0].GetCellValue("Color");
				m_mondayColor = (Color)this.ultraDataSourceDays.Rows[1].GetCellValue("Color");
				m_tuesdayColor = (Color)this.ultraDataSourceDays.Rows[2].GetCellValue("Color");
				m_wednesdayColor = (Color)this.ultraDataSourceDays.Rows[3].GetCellValue("Color");
				m_thursdayColor = (Color)this.ultraDataSourceDays.Rows[4].GetCellValue("Color");
				m_fridayColor = (Color)this.ultraDataSourceDays.Rows[5].GetCellValue("Color");
				m_saturdayColor = (Color)this.ultraDataSourceDays.Rows[6].GetCellValue("Color");
			}
			catch (Exception err)
			{
				ErrorHandler.DisplayError(err);
			}
		}
		private void ultraButtonHelp_Click(object sender, System.EventArgs e)
		{
			try
			{
				Utilities.ShowHelp(this, "appearanceoptions.html");
			}
			catch (Exception err)
			{
				ErrorHandler.DisplayError(err);
			}
		}
		/// <summary>
		/// KeyPreview is set, so the form sees keys before the grid does. F1 calls the help handler
		/// with null event args. Escape cancels and closes without touching the statics.
		/// </summary>
		private void FormDateColors_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1)
			{
				this.ultraButtonHelp_Click(sender, null);
				return;
			}
			else if (e.KeyCode == Keys.Escape)
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
		}
		/// <summary>
		/// Resets only the grid rows, using the same colors as the field initializers; the statics
		/// change only if OK is clicked afterwards.
		/// </summary>
		private void ultraButtonDefaults_Click(object sender, System.EventArgs e)
		{
			try
			{
				ultraDataSourceDays.Rows[0].SetCellValue("Color", Color.Red);
				ultraDataSourceDays.Rows[1].SetCellValue("Color", Color.Black);
				ultraDataSourceDays.Rows[2].SetCellValue("Color", Color.Black);
				ultraDataSourceDays.Rows[3].SetCellValue("Color", Color.Black);
				ultraDataSourceDays.Rows[4].SetCellValue("Color", Color.Black);
				ultraDataSourceDays.Rows[5].SetCellValue("Color", Color.Black);
				ultraDataSourceDays.Rows[6].SetCellValue("Color", Color.Red);
			}
			catch (Exception err)
			{
				ErrorHandler.DisplayError(err);
			}
		}
		private void FormDateColors_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Lines up the right edge of the auto-sized Defaults button with the right edge of
				// Cancel, since localized text may change its width. With designer sizes,
				// Cancel.Right is 263 + 85 = 348 and the width is 98, so Left becomes 250.
				this.ultraButtonDefaults.Left = this.ultraButtonCancel.Right - this.ultraButtonDefaults.Width;
			}
			catch (Exception err)
			{
				ErrorHandler.DisplayError(err);
			}
		}
		/// <summary>
		/// Any exception from unhooking the handlers is ignored, so disposal of the components and
		/// the base always goes ahead.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				ultraButtonHelp.Click -= new EventHandler(ultraButtonHelp_Click);
				ultraButtonOK.Click -= new EventHandler(ultraButtonOK_Click);
				ultraButtonDefaults.Click -= new EventHandler(ultraButtonDefaults_Click);
				this.KeyDown -= new KeyEventHandler(FormDateColors_KeyDown);
			}
			catch {}

			if (disposing)
			{
				if (components!=null)
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}
		#region Visual Designer Code
		/// <summary>
		/// Owns ultraDataSourceDays, which is created with this container, so Dispose releases it
		/// through components.Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The Day column is read-only. The Color column is typed as Color and edited through the
		/// invisible ultraColorPicker. Each designer row lists alternating column-key and value
		/// pairs.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Day");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Color");
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Day");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Color");
			Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion = new Infragistics.Win.UltraWinGrid.ColScrollRegion(361);
			Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion2 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(443);
			Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion3 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(319);
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			this.ultraColorPicker = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ultraDataSourceDays = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
			this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraGroupBoxBottom = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonDefaults = new Infragistics.Win.Misc.UltraButton();
			this.ultraGridDays = new Pribedex.Applications.Selmezo.ControlGrid();
			((System.ComponentModel.ISupportInitialize)(this.ultraColorPicker)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceDays)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
			this.ultraGroupBoxMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxBottom)).BeginInit();
			this.ultraGroupBoxBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridDays)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraColorPicker
			// 
			this.ultraColorPicker.DefaultColor = System.Drawing.Color.Black;
			this.ultraColorPicker.Location = new System.Drawing.Point(83, 93);
			this.ultraColorPicker.Name = "ultraColorPicker";
			this.ultraColorPicker.Size = new System.Drawing.Size(144, 21);
			this.ultraColorPicker.TabIndex = 1;
			this.ultraColorPicker.Text = "Black";
			this.ultraColorPicker.Visible = false;
			// 
			// ultraDataSourceDays
			// 
			ultraDataColumn.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
			ultraDataColumn2.DataType = typeof(System.Drawing.Color);
			this.ultraDataSourceDays.Band.Columns.AddRange(new object[] {
            ultraDataColumn,
            ultraDataColumn2});
			this.ultraDataSourceDays.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Day",
                        "Sunday",
                        "Color",
                        System.Drawing.Color.Red}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Day",
                        "Monday",
                        "Color",
                        System.Drawing.Color.Black}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Day",
                        "Tuesday",
                        "Color",
                        System.Drawing.Color.Black}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Day",
                        "Wednesday",
                        "Color",
                        System.Drawing.Color.Black}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Day",
                        "Thursday",
                        "Color",
                        System.Drawing.Color.Black}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Day",
                        "Friday",
                        "Color",
                        System.Drawing.Color.Black}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Day",
                        "Saturday",
                        "Color",
                        System.Drawing.Color.Red})});
			// 
			// ultraButtonOK
			// 
			this.ultraButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButtonOK.Location = new System.Drawing.Point(172, 5);
			this.ultraButtonOK.Name = "ultraButtonOK";
			this.ultraButtonOK.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonOK.TabIndex = 1;
			this.ultraButtonOK.Text = "OK";
			this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
			// 
			// ultraGroupBoxMain
			// 
			this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
			this.ultraGroupBoxMain.Controls.Add(this.ultraGroupBoxBottom);
			this.ultraGroupBoxMain.Controls.Add(this.ultraButtonDefaults);
			this.ultraGroupBoxMain.Controls.Add(this.ultraColorPicker);
			this.ultraGroupBoxMain.Controls.Add(this.ultraGridDays);
			this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
			this.ultraGroupBoxMain.Size = new System.Drawing.Size(361, 239);
			this.ultraGroupBoxMain.TabIndex = 0;
			// 
			// ultraGroupBoxBottom
			// 
			this.ultraGroupBoxBottom.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
			this.ultraGroupBoxBottom.Controls.Add(this.ultraButtonOK);
			this.ultraGroupBoxBottom.Controls.Add(this.ultraButtonCancel);
			this.ultraGroupBoxBottom.Controls.Add(this.ultraButtonHelp);
			this.ultraGroupBoxBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraGroupBoxBottom.Location = new System.Drawing.Point(1, 196);
			this.ultraGroupBoxBottom.Name = "ultraGroupBoxBottom";
			this.ultraGroupBoxBottom.Size = new System.Drawing.Size(359, 42);
			this.ultraGroupBoxBottom.TabIndex = 3;
			// 
			// ultraButtonCancel
			// 
			this.ultraButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ultraButtonCancel.Location = new System.Drawing.Point(263, 5);
			this.ultraButtonCancel.Name = "ultraButtonCancel";
			this.ultraButtonCancel.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonCancel.TabIndex = 2;
			this.ultraButtonCancel.Text = "Cancel";
			// 
			// ultraButtonHelp
			// 
			this.ultraButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ultraButtonHelp.Location = new System.Drawing.Point(11, 5);
			this.ultraButtonHelp.Name = "ultraButtonHelp";
			this.ultraButtonHelp.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonHelp.TabIndex = 0;
			this.ultraButtonHelp.Text = "Help";
			this.ultraButtonHelp.Click += new System.EventHandler(this.ultraButtonHelp_Click);
			// 
			// ultraButtonDefaults
			// 
			this.ultraButtonDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonDefaults.AutoSize = true;
			this.ultraButtonDefaults.Location = new System.Drawing.Point(251, 168);
			this.ultraButtonDefaults.MinimumSize = new System.Drawing.Size(0, 26);
			this.ultraButtonDefaults.Name = "ultraButtonDefaults";
			this.ultraButtonDefaults.Size = new System.Drawing.Size(98, 26);
			this.ultraButtonDefaults.TabIndex = 2;
			this.ultraButtonDefaults.Text = "&Restore Defaults";
			this.ultraButtonDefaults.Click += new System.EventHandler(this.ultraButtonDefaults_Click);
			// 
			// ultraGridDays
			// 
			this.ultraGridDays.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraGridDays.DataSource = this.ultraDataSourceDays;
			appearance.BackColor = System.Drawing.SystemColors.Window;
			appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraGridDays.DisplayLayout.Appearance = appearance;
			this.ultraGridDays.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			ultraGridColumn.Header.VisiblePosition = 0;
			ultraGridColumn.Width = 185;
			ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn2.EditorComponent = this.ultraColorPicker;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 176;
			ultraGridBand.Columns.AddRange(new object[] {
            ultraGridColumn,
            ultraGridColumn2});
			this.ultraGridDays.DisplayLayout.BandsSerializer.Add(ultraGridBand);
			this.ultraGridDays.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraGridDays.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridDays.DisplayLayout.ColScrollRegions.Add(colScrollRegion);
			this.ultraGridDays.DisplayLayout.ColScrollRegions.Add(colScrollRegion2);
			this.ultraGridDays.DisplayLayout.ColScrollRegions.Add(colScrollRegion3);
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGridDays.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGridDays.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.ultraGridDays.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGridDays.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.ultraGridDays.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGridDays.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraGridDays.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraGridDays.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.ultraGridDays.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGridDays.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.ultraGridDays.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
			this.ultraGridDays.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this.ultraGridDays.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridDays.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridDays.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			this.ultraGridDays.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGridDays.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraGridDays.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.ultraGridDays.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraGridDays.DisplayLayout.Override.CellAppearance = appearance8;
			this.ultraGridDays.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
			this.ultraGridDays.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGridDays.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			this.ultraGridDays.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.ultraGridDays.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.ultraGridDays.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.OnlyWhenSorted;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.ultraGridDays.DisplayLayout.Override.RowAppearance = appearance11;
			this.ultraGridDays.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridDays.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
			this.ultraGridDays.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.ultraGridDays.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGridDays.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGridDays.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraGridDays.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.ultraGridDays.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.None;
			this.ultraGridDays.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraGridDays.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGridDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraGridDays.Location = new System.Drawing.Point(0, 0);
			this.ultraGridDays.Name = "ultraGridDays";
			this.ultraGridDays.Size = new System.Drawing.Size(361, 163);
			this.ultraGridDays.TabIndex = 0;
			this.ultraGridDays.Text = "ultraGrid1";
			// 
			// FormDateColors
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(361, 239);
			this.Controls.Add(this.ultraGroupBoxMain);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(377, 270);
			this.Name = "FormDateColors";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Day Colors";
			this.Load += new System.EventHandler(this.FormDateColors_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDateColors_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.ultraColorPicker)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceDays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
			this.ultraGroupBoxMain.ResumeLayout(false);
			this.ultraGroupBoxMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxBottom)).EndInit();
			this.ultraGroupBoxBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGridDays)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private ControlGrid ultraGridDays;
		/// <summary>
		/// Serves as the editing buffer between the grid and the static colors; its rows must stay
		/// in Sunday-to-Saturday order.
		/// </summary>
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSourceDays;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
		private Infragistics.Win.Misc.UltraButton ultraButtonHelp;
		private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
		private Infragistics.Win.Misc.UltraButton ultraButtonOK;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPicker;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxBottom;
		private Infragistics.Win.Misc.UltraButton ultraButtonDefaults;
	}
}
