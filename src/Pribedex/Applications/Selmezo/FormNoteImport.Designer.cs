using System;
using System.IO;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using System.Collections.Generic;

using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;

using DDay.iCal;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
	public class FormNoteImport : Pribedex.Applications.Selmezo.LocalizableForm
	{

		private IContainer components;
		private UltraTabControl ultraTabControlWizard;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private UltraTabPageControl ultraTabPageControl1;
		private UltraTabPageControl ultraTabPageControl2;
		private UltraTabPageControl ultraTabPageControl4;
		private UltraTabPageControl ultraTabPageControl5;
		private UltraLabel ultraLabelImportFrom;
		private UltraOptionSet ultraOptionSetImportFrom;
		private UltraButton ultraButtonNextMain;
		private UltraButton ultraButtonHelpMain;
		private UltraButton ultraButtonCloseMain;
		private UltraLabel ultraLabelInfo;
		private UltraGroupBox ultraGroupBoxBottom1;
		private UltraGroupBox ultraGroupBoxMain1;
		private UltraPictureBox ultraPictureBoxImport;
		private UltraGroupBox ultraGroupBoxMain3;
		private UltraGroupBox ultraGroupBoxBottom3;
		private UltraButton ultraButtonBack3;
		private UltraButton ultraButtonClose3;
		private UltraButton ultraButtonNext3;
		private UltraButton ultraButtonHelp3;
		private UltraGroupBox ultraGroupBox1;
		private UltraGroupBox ultraGroupBox2;
		private UltraButton ultraButtonBack2;
		private UltraButton ultraButtonClose2;
		private UltraButton ultraButtonNext2;
		private UltraButton ultraButtonHelp2;
		private UltraLabel ultraLabelCSVFieldMapping;
		private UltraLabel ultraLabelCSVNext;
		private ControlGrid ultraGridCSVMapping;
		private UltraDataSource ultraDataSourceCSVMapping;
		private UltraComboEditor ultraComboEditorCSVToField;
		private UltraGroupBox ultraGroupBox3;
        private UltraPictureBox ultraPictureBox1;
		private UltraGroupBox ultraGroupBox4;
		private UltraButton ultraButton2;
		private UltraButton ultraButton4;
		private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabelResults;
		private ControlGrid ultraGridExcelMapping;
		private UltraLabel ultraLabel1;
		private UltraLabel ultraLabelExcelMapping;
		private UltraDataSource ultraDataSourceExcelMapping;
		private UltraLabel ultraLabelTipCalendar;
		private UltraComboEditor ultraComboEditorDestinationCalendar;
		private UltraLabel ultraLabelDestinationCalendar;
		#region Properties

		private Owner DestinationCalendar
		{
			get
			{
				Owner oCal = ultraComboEditorDestinationCalendar.Value as Owner;
				if (oCal != null) {
					SerializableNoteCalendarData noteCS = oCal.Tag as SerializableNoteCalendarData;
					if(noteCS == null)
						oCal = null;
				}
				if(oCal == null)
				{
					if(ultraComboEditorDestinationCalendar.Text.Length > 0)
						oCal = Utilities.MainForm.CreateNewNoteCalendar(ultraComboEditorDestinationCalendar.Text, 
							string.Empty, false, false, false);
				}
				return oCal;
			}
		}
		#endregion
		#region Constructors
		public FormNoteImport()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			InitializeStrings();
			Init();
		}
		#endregion
		#region Member Variables
		private string m_importFileNameCSV = "";
		private string m_importFileNameExcel = "";
		private Dictionary<string,string> m_importMappingCSV = new Dictionary<string,string>();
		private Dictionary<string,string> m_importMappingExcel = new Dictionary<string,string>();
		#endregion
		#region Methods
		public FormNoteImport(string filename)
		{
			InitializeComponent();
			InitializeStrings();
			if(filename.EndsWith(".ics"))
			{
				this.ultraOptionSetImportFrom.CheckedIndex = 3;
				ImportNotesFromICS(filename);
			}
		}
		protected override void InitializeStrings()
		{
		}
		private void Init()
		{
		}
		private void PopulateCSVFieldMapping()
		{
		}
		private void PopulateExcelColumnMapping()
		{
		}
		private void ImportNotesFromICS(string filename)
		{
		}
		#endregion
		#region Events
		private void ultraOptionSetImportFrom_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				switch(this.ultraOptionSetImportFrom.CheckedItem.DataValue.ToString())
				{
					case "CSV File":
						this.ultraLabelInfo.Text = SR.GetString("CLICK_NEXT_BUTTON_TO_IMPORT_NOTES_FROM_CSV");
						this.ultraLabelDestinationCalendar.Visible = true;
						this.ultraComboEditorDestinationCalendar.Visible = true;
						this.ultraLabelTipCalendar.Visible = true;
						break;
					case "Microsoft Outlook":			
						this.ultraLabelInfo.Text = SR.GetString("CLICK_NEXT_BUTTON_TO_IMPORT_NOTES_FROM_OUTLOOK")
							+ "\n\n" + SR.GetString("BE_AWARE_OUTLOOK_MAY_SHOW_NOTIFICATION_IMPORT");
						this.ultraLabelDestinationCalendar.Visible = false;
						this.ultraComboEditorDestinationCalendar.Visible = false;
						this.ultraLabelTipCalendar.Visible = false;

						break;
					case "Microsoft Excel":
						this.ultraLabelInfo.Text = SR.GetString("CLICK_NEXT_BUTTON_TO_IMPORT_NOTES_FROM_EXCEL");
						this.ultraLabelDestinationCalendar.Visible = true;
						this.ultraComboEditorDestinationCalendar.Visible = true;
						this.ultraLabelTipCalendar.Visible = true;
						break;
					case "iCalendar (ICS) File":
						this.ultraLabelInfo.Text = SR.GetString("CLICK_NEXT_BUTTON_TO_IMPORT_NOTES_FROM_ICS");
						this.ultraLabelDestinationCalendar.Visible = true;
						this.ultraComboEditorDestinationCalendar.Visible = true;
						this.ultraLabelTipCalendar.Visible = true;
						break;
				}
			}
			catch(Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}
		private void ultraButtonNext1_Click(object sender, EventArgs e)
		{
		}
		private void ultraButtonBack2_Click(object sender, EventArgs e)
		{
			try
			{
				this.ultraTabControlWizard.ActiveTab = this.ultraTabControlWizard.Tabs["Import From"];
				this.ultraTabControlWizard.SelectedTab = this.ultraTabControlWizard.Tabs["Import From"];
			}
			catch(Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}
		private void ultraButtonNext2_Click(object sender, EventArgs e)
		{
		}
		private void ultraButtonBack3_Click(object sender, EventArgs e)
		{
			try
			{
				this.ultraTabControlWizard.ActiveTab = this.ultraTabControlWizard.Tabs["Import From"];
				this.ultraTabControlWizard.SelectedTab = this.ultraTabControlWizard.Tabs["Import From"];
			}
			catch(Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}
		private void ultraButtonNext3_Click(object sender, EventArgs e)
		{
		}
		private void FormNoteImport_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.F1)
				this.ultraButtonHelp1_Click(sender, e);
			if(e.KeyCode == Keys.Escape)
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
		}private void ultraButtonHelp1_Click(object sender, EventArgs e)
		{
			Utilities.ShowHelp(this, "importnotes.html");
		}

        protected override void Dispose(bool disposing)
        {
            try
            {
                this.ultraOptionSetImportFrom.ValueChanged -= new EventHandler(this.ultraOptionSetImportFrom_ValueChanged);
                this.ultraButtonNextMain.Click -= new EventHandler(this.ultraButtonNext1_Click);
                this.ultraButtonHelpMain.Click -= new EventHandler(this.ultraButtonHelp1_Click);
                this.ultraButtonBack2.Click -= new EventHandler(this.ultraButtonBack2_Click);
                this.ultraButtonNext2.Click -= new EventHandler(this.ultraButtonNext2_Click);
                this.ultraButtonBack3.Click -= new EventHandler(this.ultraButtonBack3_Click);
                this.ultraButtonNext3.Click -= new EventHandler(this.ultraButtonNext3_Click);
                this.KeyDown -= new KeyEventHandler(this.FormNoteImport_KeyDown);
            }
            catch { }
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
		#endregion
		#region InitializeComponent
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pribedex.Applications.Selmezo.FormNoteImport));
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("From CSV");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("To Field", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("From CSV");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("To Field");
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("From Excel");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("To Field");
			Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("From Excel");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("To Field");
			Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraComboEditorCSVToField = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBoxMain1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabelTipCalendar = new Infragistics.Win.Misc.UltraLabel();
			this.ultraComboEditorDestinationCalendar = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabelDestinationCalendar = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPictureBoxImport = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ultraLabelImportFrom = new Infragistics.Win.Misc.UltraLabel();
			this.ultraOptionSetImportFrom = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ultraLabelInfo = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBoxBottom1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraButtonCloseMain = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonNextMain = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonHelpMain = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraGridCSVMapping = new ControlGrid();
			this.ultraDataSourceCSVMapping = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.ultraLabelCSVNext = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelCSVFieldMapping = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraButtonBack2 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonClose2 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonNext2 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonHelp2 = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBoxMain3 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraGridExcelMapping = new ControlGrid();
			this.ultraDataSourceExcelMapping = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelExcelMapping = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBoxBottom3 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraButtonBack3 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonClose3 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonNext3 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonHelp3 = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraFormattedLinkLabelResults = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButton4 = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabControlWizard = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorCSVToField)).BeginInit();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain1)).BeginInit();
			this.ultraGroupBoxMain1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorDestinationCalendar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraOptionSetImportFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxBottom1)).BeginInit();
			this.ultraGroupBoxBottom1.SuspendLayout();
			this.ultraTabPageControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridCSVMapping)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceCSVMapping)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain3)).BeginInit();
			this.ultraGroupBoxMain3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridExcelMapping)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceExcelMapping)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxBottom3)).BeginInit();
			this.ultraGroupBoxBottom3.SuspendLayout();
			this.ultraTabPageControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
			this.ultraGroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
			this.ultraGroupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControlWizard)).BeginInit();
			this.ultraTabControlWizard.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraComboEditorCSVToField
			// 
			this.ultraComboEditorCSVToField.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.ultraComboEditorCSVToField.Location = new System.Drawing.Point(151, 152);
			this.ultraComboEditorCSVToField.Name = "ultraComboEditorCSVToField";
			this.ultraComboEditorCSVToField.Size = new System.Drawing.Size(144, 21);
			this.ultraComboEditorCSVToField.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			this.ultraComboEditorCSVToField.TabIndex = 6;
			this.ultraComboEditorCSVToField.Visible = false;
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.ultraGroupBoxMain1);
			this.ultraTabPageControl1.Controls.Add(this.ultraGroupBoxBottom1);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(455, 401);
			// 
			// ultraGroupBoxMain1
			// 
			this.ultraGroupBoxMain1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderLine;
			this.ultraGroupBoxMain1.Controls.Add(this.ultraLabelTipCalendar);
			this.ultraGroupBoxMain1.Controls.Add(this.ultraComboEditorDestinationCalendar);
			this.ultraGroupBoxMain1.Controls.Add(this.ultraLabelDestinationCalendar);
			this.ultraGroupBoxMain1.Controls.Add(this.ultraPictureBoxImport);
			this.ultraGroupBoxMain1.Controls.Add(this.ultraLabelImportFrom);
			this.ultraGroupBoxMain1.Controls.Add(this.ultraOptionSetImportFrom);
			this.ultraGroupBoxMain1.Controls.Add(this.ultraLabelInfo);
			this.ultraGroupBoxMain1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBoxMain1.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBoxMain1.Name = "ultraGroupBoxMain1";
			this.ultraGroupBoxMain1.Size = new System.Drawing.Size(455, 340);
			this.ultraGroupBoxMain1.TabIndex = 8;
			// 
			// ultraLabelTipCalendar
			// 
			this.ultraLabelTipCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			appearance17.BackColor = System.Drawing.Color.Transparent;
			appearance17.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.Help;
			appearance17.ImageVAlign = Infragistics.Win.VAlign.Middle;
			appearance17.TextVAlignAsString = "Middle";
			this.ultraLabelTipCalendar.Appearance = appearance17;
			this.ultraLabelTipCalendar.ImageSize = new System.Drawing.Size(24, 24);
			this.ultraLabelTipCalendar.Location = new System.Drawing.Point(22, 309);
			this.ultraLabelTipCalendar.Name = "ultraLabelTipCalendar";
			this.ultraLabelTipCalendar.Size = new System.Drawing.Size(421, 31);
			this.ultraLabelTipCalendar.TabIndex = 12;
			this.ultraLabelTipCalendar.Text = "Tip: to import into a new calendar, type the desired name of the new calendar.";
			// 
			// ultraComboEditorDestinationCalendar
			// 
			this.ultraComboEditorDestinationCalendar.Location = new System.Drawing.Point(12, 282);
			this.ultraComboEditorDestinationCalendar.MaxDropDownItems = 16;
			this.ultraComboEditorDestinationCalendar.Name = "ultraComboEditorDestinationCalendar";
			this.ultraComboEditorDestinationCalendar.Size = new System.Drawing.Size(271, 21);
			this.ultraComboEditorDestinationCalendar.TabIndex = 10;
			this.ultraComboEditorDestinationCalendar.TextRenderingMode = Infragistics.Win.TextRenderingMode.ClearTypeGDIPlus;
			// 
			// ultraLabelDestinationCalendar
			// 
			appearance19.BackColor = System.Drawing.Color.Transparent;
			appearance19.TextVAlignAsString = "Bottom";
			this.ultraLabelDestinationCalendar.Appearance = appearance19;
			this.ultraLabelDestinationCalendar.AutoSize = true;
			this.ultraLabelDestinationCalendar.Location = new System.Drawing.Point(12, 264);
			this.ultraLabelDestinationCalendar.Name = "ultraLabelDestinationCalendar";
			this.ultraLabelDestinationCalendar.Size = new System.Drawing.Size(272, 14);
			this.ultraLabelDestinationCalendar.TabIndex = 11;
			this.ultraLabelDestinationCalendar.Text = "Select a destination calendar for the imported notes...";
			// 
			// ultraPictureBoxImport
			// 
			this.ultraPictureBoxImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraPictureBoxImport.BackColor = System.Drawing.Color.Transparent;
			this.ultraPictureBoxImport.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBoxImport.Image = ((object)(resources.GetObject("ultraPictureBoxImport.Image")));
			this.ultraPictureBoxImport.Location = new System.Drawing.Point(350, 33);
			this.ultraPictureBoxImport.Name = "ultraPictureBoxImport";
			this.ultraPictureBoxImport.Size = new System.Drawing.Size(80, 80);
			this.ultraPictureBoxImport.TabIndex = 7;
			// 
			// ultraLabelImportFrom
			// 
			appearance22.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabelImportFrom.Appearance = appearance22;
			this.ultraLabelImportFrom.AutoSize = true;
			this.ultraLabelImportFrom.Location = new System.Drawing.Point(12, 29);
			this.ultraLabelImportFrom.Name = "ultraLabelImportFrom";
			this.ultraLabelImportFrom.Size = new System.Drawing.Size(102, 14);
			this.ultraLabelImportFrom.TabIndex = 1;
			this.ultraLabelImportFrom.Text = "Import notes from...";
			// 
			// ultraOptionSetImportFrom
			// 
			this.ultraOptionSetImportFrom.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			valueListItem1.DataValue = "CSV File";
			valueListItem2.DataValue = "Microsoft Outlook";
			valueListItem2.DisplayText = "";
			valueListItem3.DataValue = "Microsoft Excel";
			valueListItem8.DataValue = "iCalendar (ICS) File";
			this.ultraOptionSetImportFrom.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem8});
			this.ultraOptionSetImportFrom.ItemSpacingVertical = 7;
			this.ultraOptionSetImportFrom.Location = new System.Drawing.Point(30, 49);
			this.ultraOptionSetImportFrom.Name = "ultraOptionSetImportFrom";
			this.ultraOptionSetImportFrom.Size = new System.Drawing.Size(253, 94);
			this.ultraOptionSetImportFrom.TabIndex = 2;
			this.ultraOptionSetImportFrom.ValueChanged += new System.EventHandler(this.ultraOptionSetImportFrom_ValueChanged);
			// 
			// ultraLabelInfo
			// 
			this.ultraLabelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			appearance30.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabelInfo.Appearance = appearance30;
			this.ultraLabelInfo.Location = new System.Drawing.Point(12, 144);
			this.ultraLabelInfo.Name = "ultraLabelInfo";
			this.ultraLabelInfo.Size = new System.Drawing.Size(431, 118);
			this.ultraLabelInfo.TabIndex = 6;
			this.ultraLabelInfo.Text = "Import notes from...";
			// 
			// ultraGroupBoxBottom1
			// 
			this.ultraGroupBoxBottom1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderLine;
			this.ultraGroupBoxBottom1.Controls.Add(this.ultraButtonCloseMain);
			this.ultraGroupBoxBottom1.Controls.Add(this.ultraButtonNextMain);
			this.ultraGroupBoxBottom1.Controls.Add(this.ultraButtonHelpMain);
			this.ultraGroupBoxBottom1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraGroupBoxBottom1.Location = new System.Drawing.Point(0, 340);
			this.ultraGroupBoxBottom1.Name = "ultraGroupBoxBottom1";
			this.ultraGroupBoxBottom1.Size = new System.Drawing.Size(455, 61);
			this.ultraGroupBoxBottom1.TabIndex = 7;
			// 
			// ultraButtonCloseMain
			// 
			this.ultraButtonCloseMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonCloseMain.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButtonCloseMain.Location = new System.Drawing.Point(358, 23);
			this.ultraButtonCloseMain.Name = "ultraButtonCloseMain";
			this.ultraButtonCloseMain.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonCloseMain.TabIndex = 5;
			this.ultraButtonCloseMain.Text = "Close";
			// 
			// ultraButtonNextMain
			// 
			this.ultraButtonNextMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonNextMain.Location = new System.Drawing.Point(267, 23);
			this.ultraButtonNextMain.Name = "ultraButtonNextMain";
			this.ultraButtonNextMain.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonNextMain.TabIndex = 4;
			this.ultraButtonNextMain.Text = "Next >";
			this.ultraButtonNextMain.Click += new System.EventHandler(this.ultraButtonNext1_Click);
			// 
			// ultraButtonHelpMain
			// 
			this.ultraButtonHelpMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ultraButtonHelpMain.Location = new System.Drawing.Point(12, 23);
			this.ultraButtonHelpMain.Name = "ultraButtonHelpMain";
			this.ultraButtonHelpMain.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonHelpMain.TabIndex = 3;
			this.ultraButtonHelpMain.Text = "Help";
			this.ultraButtonHelpMain.Click += new System.EventHandler(this.ultraButtonHelp1_Click);
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.ultraGroupBox1);
			this.ultraTabPageControl4.Controls.Add(this.ultraGroupBox2);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(0, 0);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(455, 401);
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderLine;
			this.ultraGroupBox1.Controls.Add(this.ultraComboEditorCSVToField);
			this.ultraGroupBox1.Controls.Add(this.ultraGridCSVMapping);
			this.ultraGroupBox1.Controls.Add(this.ultraLabelCSVNext);
			this.ultraGroupBox1.Controls.Add(this.ultraLabelCSVFieldMapping);
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(455, 340);
			this.ultraGroupBox1.TabIndex = 12;
			// 
			// ultraGridCSVMapping
			// 
			this.ultraGridCSVMapping.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraGridCSVMapping.DataSource = this.ultraDataSourceCSVMapping;
			appearance31.BackColor = System.Drawing.SystemColors.Window;
			appearance31.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraGridCSVMapping.DisplayLayout.Appearance = appearance31;
			this.ultraGridCSVMapping.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn4.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn4.Header.VisiblePosition = 0;
			ultraGridColumn4.Width = 214;
			ultraGridColumn5.EditorComponent = this.ultraComboEditorCSVToField;
			ultraGridColumn5.Header.VisiblePosition = 1;
			ultraGridColumn5.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			ultraGridColumn5.Width = 215;
			ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn4,
            ultraGridColumn5});
			this.ultraGridCSVMapping.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
			this.ultraGridCSVMapping.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGridCSVMapping.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance33.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance33.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGridCSVMapping.DisplayLayout.GroupByBox.Appearance = appearance33;
			appearance34.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGridCSVMapping.DisplayLayout.GroupByBox.BandLabelAppearance = appearance34;
			this.ultraGridCSVMapping.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGridCSVMapping.DisplayLayout.GroupByBox.Hidden = true;
			appearance35.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance35.BackColor2 = System.Drawing.SystemColors.Control;
			appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance35.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGridCSVMapping.DisplayLayout.GroupByBox.PromptAppearance = appearance35;
			this.ultraGridCSVMapping.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGridCSVMapping.DisplayLayout.MaxRowScrollRegions = 1;
			appearance36.BackColor = System.Drawing.SystemColors.Window;
			appearance36.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraGridCSVMapping.DisplayLayout.Override.ActiveCellAppearance = appearance36;
			appearance37.BackColor = System.Drawing.SystemColors.Highlight;
			appearance37.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraGridCSVMapping.DisplayLayout.Override.ActiveRowAppearance = appearance37;
			this.ultraGridCSVMapping.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGridCSVMapping.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.ultraGridCSVMapping.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
			this.ultraGridCSVMapping.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this.ultraGridCSVMapping.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridCSVMapping.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridCSVMapping.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraGridCSVMapping.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance38.BackColor = System.Drawing.SystemColors.Window;
			this.ultraGridCSVMapping.DisplayLayout.Override.CardAreaAppearance = appearance38;
			appearance39.BorderColor = System.Drawing.Color.Silver;
			appearance39.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraGridCSVMapping.DisplayLayout.Override.CellAppearance = appearance39;
			this.ultraGridCSVMapping.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ultraGridCSVMapping.DisplayLayout.Override.CellPadding = 0;
			appearance40.BackColor = System.Drawing.SystemColors.Control;
			appearance40.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance40.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance40.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGridCSVMapping.DisplayLayout.Override.GroupByRowAppearance = appearance40;
			appearance41.TextHAlignAsString = "Left";
			this.ultraGridCSVMapping.DisplayLayout.Override.HeaderAppearance = appearance41;
			this.ultraGridCSVMapping.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ultraGridCSVMapping.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
			appearance42.BackColor = System.Drawing.SystemColors.Window;
			appearance42.BorderColor = System.Drawing.Color.Silver;
			this.ultraGridCSVMapping.DisplayLayout.Override.RowAppearance = appearance42;
			this.ultraGridCSVMapping.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridCSVMapping.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
			this.ultraGridCSVMapping.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
			appearance43.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraGridCSVMapping.DisplayLayout.Override.TemplateAddRowAppearance = appearance43;
			this.ultraGridCSVMapping.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraGridCSVMapping.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGridCSVMapping.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraGridCSVMapping.Location = new System.Drawing.Point(12, 58);
			this.ultraGridCSVMapping.Name = "ultraGridCSVMapping";
			this.ultraGridCSVMapping.Size = new System.Drawing.Size(431, 259);
			this.ultraGridCSVMapping.TabIndex = 5;
			// 
			// ultraDataSourceCSVMapping
			// 
			ultraDataColumn1.DataType = typeof(string);
			ultraDataColumn2.DataType = typeof(string);
			this.ultraDataSourceCSVMapping.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2});
			// 
			// ultraLabelCSVNext
			// 
			this.ultraLabelCSVNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			appearance46.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabelCSVNext.Appearance = appearance46;
			this.ultraLabelCSVNext.AutoSize = true;
			this.ultraLabelCSVNext.Location = new System.Drawing.Point(12, 323);
			this.ultraLabelCSVNext.Name = "ultraLabelCSVNext";
			this.ultraLabelCSVNext.Size = new System.Drawing.Size(332, 14);
			this.ultraLabelCSVNext.TabIndex = 4;
			this.ultraLabelCSVNext.Text = "When you\'re finished, click the Next button to complete importing.";
			// 
			// ultraLabelCSVFieldMapping
			// 
			this.ultraLabelCSVFieldMapping.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			appearance50.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabelCSVFieldMapping.Appearance = appearance50;
			this.ultraLabelCSVFieldMapping.Location = new System.Drawing.Point(12, 17);
			this.ultraLabelCSVFieldMapping.Name = "ultraLabelCSVFieldMapping";
			this.ultraLabelCSVFieldMapping.Size = new System.Drawing.Size(431, 39);
			this.ultraLabelCSVFieldMapping.TabIndex = 2;
			this.ultraLabelCSVFieldMapping.Text = "The following fields were detected in the CSV file. Please specify how these shou" +
                "ld map to the note data fields in SelmeZo. ";
			// 
			// ultraGroupBox2
			// 
			this.ultraGroupBox2.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderLine;
			this.ultraGroupBox2.Controls.Add(this.ultraButtonBack2);
			this.ultraGroupBox2.Controls.Add(this.ultraButtonClose2);
			this.ultraGroupBox2.Controls.Add(this.ultraButtonNext2);
			this.ultraGroupBox2.Controls.Add(this.ultraButtonHelp2);
			this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraGroupBox2.Location = new System.Drawing.Point(0, 340);
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			this.ultraGroupBox2.Size = new System.Drawing.Size(455, 61);
			this.ultraGroupBox2.TabIndex = 11;
			// 
			// ultraButtonBack2
			// 
			this.ultraButtonBack2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonBack2.Location = new System.Drawing.Point(176, 23);
			this.ultraButtonBack2.Name = "ultraButtonBack2";
			this.ultraButtonBack2.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonBack2.TabIndex = 6;
			this.ultraButtonBack2.Text = "< Back";
			this.ultraButtonBack2.Click += new System.EventHandler(this.ultraButtonBack2_Click);
			// 
			// ultraButtonClose2
			// 
			this.ultraButtonClose2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonClose2.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButtonClose2.Location = new System.Drawing.Point(358, 23);
			this.ultraButtonClose2.Name = "ultraButtonClose2";
			this.ultraButtonClose2.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonClose2.TabIndex = 5;
			this.ultraButtonClose2.Text = "Close";
			// 
			// ultraButtonNext2
			// 
			this.ultraButtonNext2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonNext2.Location = new System.Drawing.Point(267, 23);
			this.ultraButtonNext2.Name = "ultraButtonNext2";
			this.ultraButtonNext2.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonNext2.TabIndex = 4;
			this.ultraButtonNext2.Text = "Next >";
			this.ultraButtonNext2.Click += new System.EventHandler(this.ultraButtonNext2_Click);
			// 
			// ultraButtonHelp2
			// 
			this.ultraButtonHelp2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ultraButtonHelp2.Location = new System.Drawing.Point(12, 23);
			this.ultraButtonHelp2.Name = "ultraButtonHelp2";
			this.ultraButtonHelp2.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonHelp2.TabIndex = 3;
			this.ultraButtonHelp2.Text = "Help";
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.ultraGroupBoxMain3);
			this.ultraTabPageControl2.Controls.Add(this.ultraGroupBoxBottom3);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(455, 401);
			// 
			// ultraGroupBoxMain3
			// 
			this.ultraGroupBoxMain3.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderLine;
			this.ultraGroupBoxMain3.Controls.Add(this.ultraGridExcelMapping);
			this.ultraGroupBoxMain3.Controls.Add(this.ultraLabel1);
			this.ultraGroupBoxMain3.Controls.Add(this.ultraLabelExcelMapping);
			this.ultraGroupBoxMain3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBoxMain3.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBoxMain3.Name = "ultraGroupBoxMain3";
			this.ultraGroupBoxMain3.Size = new System.Drawing.Size(455, 340);
			this.ultraGroupBoxMain3.TabIndex = 10;
			// 
			// ultraGridExcelMapping
			// 
			this.ultraGridExcelMapping.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraGridExcelMapping.DataSource = this.ultraDataSourceExcelMapping;
			appearance51.BackColor = System.Drawing.SystemColors.Window;
			appearance51.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraGridExcelMapping.DisplayLayout.Appearance = appearance51;
			this.ultraGridExcelMapping.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn6.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn6.Header.VisiblePosition = 0;
			ultraGridColumn6.Width = 213;
			ultraGridColumn7.EditorComponent = this.ultraComboEditorCSVToField;
			ultraGridColumn7.Header.VisiblePosition = 1;
			ultraGridColumn7.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			ultraGridColumn7.Width = 216;
			ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn6,
            ultraGridColumn7});
			this.ultraGridExcelMapping.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
			this.ultraGridExcelMapping.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGridExcelMapping.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance52.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance52.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance52.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance52.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGridExcelMapping.DisplayLayout.GroupByBox.Appearance = appearance52;
			appearance53.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGridExcelMapping.DisplayLayout.GroupByBox.BandLabelAppearance = appearance53;
			this.ultraGridExcelMapping.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGridExcelMapping.DisplayLayout.GroupByBox.Hidden = true;
			appearance54.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance54.BackColor2 = System.Drawing.SystemColors.Control;
			appearance54.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance54.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGridExcelMapping.DisplayLayout.GroupByBox.PromptAppearance = appearance54;
			this.ultraGridExcelMapping.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGridExcelMapping.DisplayLayout.MaxRowScrollRegions = 1;
			appearance55.BackColor = System.Drawing.SystemColors.Window;
			appearance55.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraGridExcelMapping.DisplayLayout.Override.ActiveCellAppearance = appearance55;
			appearance56.BackColor = System.Drawing.SystemColors.Highlight;
			appearance56.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraGridExcelMapping.DisplayLayout.Override.ActiveRowAppearance = appearance56;
			this.ultraGridExcelMapping.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGridExcelMapping.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.ultraGridExcelMapping.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
			this.ultraGridExcelMapping.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this.ultraGridExcelMapping.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridExcelMapping.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridExcelMapping.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraGridExcelMapping.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance57.BackColor = System.Drawing.SystemColors.Window;
			this.ultraGridExcelMapping.DisplayLayout.Override.CardAreaAppearance = appearance57;
			appearance58.BorderColor = System.Drawing.Color.Silver;
			appearance58.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraGridExcelMapping.DisplayLayout.Override.CellAppearance = appearance58;
			this.ultraGridExcelMapping.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ultraGridExcelMapping.DisplayLayout.Override.CellPadding = 0;
			appearance59.BackColor = System.Drawing.SystemColors.Control;
			appearance59.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance59.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance59.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance59.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGridExcelMapping.DisplayLayout.Override.GroupByRowAppearance = appearance59;
			appearance60.TextHAlignAsString = "Left";
			this.ultraGridExcelMapping.DisplayLayout.Override.HeaderAppearance = appearance60;
			this.ultraGridExcelMapping.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ultraGridExcelMapping.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
			appearance61.BackColor = System.Drawing.SystemColors.Window;
			appearance61.BorderColor = System.Drawing.Color.Silver;
			this.ultraGridExcelMapping.DisplayLayout.Override.RowAppearance = appearance61;
			this.ultraGridExcelMapping.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridExcelMapping.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
			this.ultraGridExcelMapping.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
			appearance62.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraGridExcelMapping.DisplayLayout.Override.TemplateAddRowAppearance = appearance62;
			this.ultraGridExcelMapping.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraGridExcelMapping.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGridExcelMapping.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraGridExcelMapping.Location = new System.Drawing.Point(12, 58);
			this.ultraGridExcelMapping.Name = "ultraGridExcelMapping";
			this.ultraGridExcelMapping.Size = new System.Drawing.Size(431, 259);
			this.ultraGridExcelMapping.TabIndex = 8;
			// 
			// ultraDataSourceExcelMapping
			// 
			ultraDataColumn3.DataType = typeof(string);
			ultraDataColumn4.DataType = typeof(string);
			this.ultraDataSourceExcelMapping.Band.Columns.AddRange(new object[] {
            ultraDataColumn3,
            ultraDataColumn4});
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			appearance65.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Appearance = appearance65;
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(12, 323);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(332, 14);
			this.ultraLabel1.TabIndex = 7;
			this.ultraLabel1.Text = "When you\'re finished, click the Next button to complete importing.";
			// 
			// ultraLabelExcelMapping
			// 
			this.ultraLabelExcelMapping.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			appearance66.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabelExcelMapping.Appearance = appearance66;
			this.ultraLabelExcelMapping.Location = new System.Drawing.Point(12, 17);
			this.ultraLabelExcelMapping.Name = "ultraLabelExcelMapping";
			this.ultraLabelExcelMapping.Size = new System.Drawing.Size(431, 42);
			this.ultraLabelExcelMapping.TabIndex = 6;
			this.ultraLabelExcelMapping.Text = "The following columns were detected in the Excel spreadsheet. Please specify how" +
                " these should map to the note data fields in SelmeZo. ";
			// 
			// ultraGroupBoxBottom3
			// 
			this.ultraGroupBoxBottom3.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderLine;
			this.ultraGroupBoxBottom3.Controls.Add(this.ultraButtonBack3);
			this.ultraGroupBoxBottom3.Controls.Add(this.ultraButtonClose3);
			this.ultraGroupBoxBottom3.Controls.Add(this.ultraButtonNext3);
			this.ultraGroupBoxBottom3.Controls.Add(this.ultraButtonHelp3);
			this.ultraGroupBoxBottom3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraGroupBoxBottom3.Location = new System.Drawing.Point(0, 340);
			this.ultraGroupBoxBottom3.Name = "ultraGroupBoxBottom3";
			this.ultraGroupBoxBottom3.Size = new System.Drawing.Size(455, 61);
			this.ultraGroupBoxBottom3.TabIndex = 9;
			// 
			// ultraButtonBack3
			// 
			this.ultraButtonBack3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonBack3.Location = new System.Drawing.Point(176, 26);
			this.ultraButtonBack3.Name = "ultraButtonBack3";
			this.ultraButtonBack3.Size = new System.Drawing.Size(85, 23);
			this.ultraButtonBack3.TabIndex = 6;
			this.ultraButtonBack3.Text = "< Back";
			this.ultraButtonBack3.Click += new System.EventHandler(this.ultraButtonBack3_Click);
			// 
			// ultraButtonClose3
			// 
			this.ultraButtonClose3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonClose3.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButtonClose3.Location = new System.Drawing.Point(358, 26);
			this.ultraButtonClose3.Name = "ultraButtonClose3";
			this.ultraButtonClose3.Size = new System.Drawing.Size(85, 23);
			this.ultraButtonClose3.TabIndex = 5;
			this.ultraButtonClose3.Text = "Close";
			// 
			// ultraButtonNext3
			// 
			this.ultraButtonNext3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonNext3.Location = new System.Drawing.Point(267, 26);
			this.ultraButtonNext3.Name = "ultraButtonNext3";
			this.ultraButtonNext3.Size = new System.Drawing.Size(85, 23);
			this.ultraButtonNext3.TabIndex = 4;
			this.ultraButtonNext3.Text = "Next >";
			this.ultraButtonNext3.Click += new System.EventHandler(this.ultraButtonNext3_Click);
			// 
			// ultraButtonHelp3
			// 
			this.ultraButtonHelp3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ultraButtonHelp3.Location = new System.Drawing.Point(12, 26);
			this.ultraButtonHelp3.Name = "ultraButtonHelp3";
			this.ultraButtonHelp3.Size = new System.Drawing.Size(85, 23);
			this.ultraButtonHelp3.TabIndex = 3;
			this.ultraButtonHelp3.Text = "Help";
			// 
			// ultraTabPageControl5
			// 
			this.ultraTabPageControl5.Controls.Add(this.ultraGroupBox3);
			this.ultraTabPageControl5.Controls.Add(this.ultraGroupBox4);
			this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			this.ultraTabPageControl5.Size = new System.Drawing.Size(455, 401);
			// 
			// ultraGroupBox3
			// 
			this.ultraGroupBox3.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderLine;
			this.ultraGroupBox3.Controls.Add(this.ultraFormattedLinkLabelResults);
			this.ultraGroupBox3.Controls.Add(this.ultraPictureBox1);
			this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox3.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox3.Name = "ultraGroupBox3";
			this.ultraGroupBox3.Size = new System.Drawing.Size(455, 340);
			this.ultraGroupBox3.TabIndex = 14;
			// 
			// ultraFormattedLinkLabelResults
			// 
			this.ultraFormattedLinkLabelResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			appearance67.BackColor = System.Drawing.Color.Transparent;
			appearance67.FontData.BoldAsString = "False";
			appearance67.FontData.ItalicAsString = "False";
			appearance67.FontData.Name = "Microsoft Sans Serif";
			appearance67.FontData.SizeInPoints = 8.25F;
			appearance67.FontData.StrikeoutAsString = "False";
			appearance67.FontData.UnderlineAsString = "False";
			this.ultraFormattedLinkLabelResults.Appearance = appearance67;
			this.ultraFormattedLinkLabelResults.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraFormattedLinkLabelResults.Location = new System.Drawing.Point(12, 48);
			this.ultraFormattedLinkLabelResults.Name = "ultraFormattedLinkLabelResults";
			this.ultraFormattedLinkLabelResults.ScrollBarDisplayStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Always;
			this.ultraFormattedLinkLabelResults.Size = new System.Drawing.Size(332, 286);
			this.ultraFormattedLinkLabelResults.TabIndex = 9;
			this.ultraFormattedLinkLabelResults.TabStop = true;
			this.ultraFormattedLinkLabelResults.Value = "";
			// 
			// ultraPictureBox1
			// 
			this.ultraPictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraPictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
			this.ultraPictureBox1.Location = new System.Drawing.Point(350, 33);
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			this.ultraPictureBox1.Size = new System.Drawing.Size(80, 80);
			this.ultraPictureBox1.TabIndex = 8;
			// 
			// ultraGroupBox4
			// 
			this.ultraGroupBox4.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderLine;
			this.ultraGroupBox4.Controls.Add(this.ultraButton2);
			this.ultraGroupBox4.Controls.Add(this.ultraButton4);
			this.ultraGroupBox4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraGroupBox4.Location = new System.Drawing.Point(0, 340);
			this.ultraGroupBox4.Name = "ultraGroupBox4";
			this.ultraGroupBox4.Size = new System.Drawing.Size(455, 61);
			this.ultraGroupBox4.TabIndex = 13;
			// 
			// ultraButton2
			// 
			this.ultraButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButton2.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButton2.Location = new System.Drawing.Point(358, 26);
			this.ultraButton2.Name = "ultraButton2";
			this.ultraButton2.Size = new System.Drawing.Size(85, 23);
			this.ultraButton2.TabIndex = 5;
			this.ultraButton2.Text = "Close";
			// 
			// ultraButton4
			// 
			this.ultraButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ultraButton4.Location = new System.Drawing.Point(12, 26);
			this.ultraButton4.Name = "ultraButton4";
			this.ultraButton4.Size = new System.Drawing.Size(85, 23);
			this.ultraButton4.TabIndex = 3;
			this.ultraButton4.Text = "Help";
			// 
			// ultraTabControlWizard
			// 
			this.ultraTabControlWizard.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControlWizard.Controls.Add(this.ultraTabPageControl1);
			this.ultraTabControlWizard.Controls.Add(this.ultraTabPageControl2);
			this.ultraTabControlWizard.Controls.Add(this.ultraTabPageControl4);
			this.ultraTabControlWizard.Controls.Add(this.ultraTabPageControl5);
			this.ultraTabControlWizard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTabControlWizard.Location = new System.Drawing.Point(0, 0);
			this.ultraTabControlWizard.Name = "ultraTabControlWizard";
			this.ultraTabControlWizard.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControlWizard.Size = new System.Drawing.Size(455, 401);
			this.ultraTabControlWizard.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
			this.ultraTabControlWizard.TabIndex = 0;
			ultraTab7.Key = "Import From";
			ultraTab7.TabPage = this.ultraTabPageControl1;
			ultraTab7.Text = "Import Tasks From...";
			ultraTab4.Key = "CSV";
			ultraTab4.TabPage = this.ultraTabPageControl4;
			ultraTab4.Text = "CSV";
			ultraTab5.Key = "Excel";
			ultraTab5.TabPage = this.ultraTabPageControl2;
			ultraTab5.Text = "Excel";
			ultraTab6.Key = "Finished";
			ultraTab6.TabPage = this.ultraTabPageControl5;
			ultraTab6.Text = "Finished";
			this.ultraTabControlWizard.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab7,
            ultraTab4,
            ultraTab5,
            ultraTab6});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(455, 401);
			// 
			// FormNoteImport
			// 
			this.AcceptButton = this.ultraButtonNextMain;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(455, 401);
			this.Controls.Add(this.ultraTabControlWizard);
			this.KeyPreview = true;
			this.MinimizeBox = false;
			this.Name = "FormNoteImport";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Import Notes";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormNoteImport_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorCSVToField)).EndInit();
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain1)).EndInit();
			this.ultraGroupBoxMain1.ResumeLayout(false);
			this.ultraGroupBoxMain1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorDestinationCalendar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraOptionSetImportFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxBottom1)).EndInit();
			this.ultraGroupBoxBottom1.ResumeLayout(false);
			this.ultraTabPageControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridCSVMapping)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceCSVMapping)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
			this.ultraGroupBox2.ResumeLayout(false);
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain3)).EndInit();
			this.ultraGroupBoxMain3.ResumeLayout(false);
			this.ultraGroupBoxMain3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridExcelMapping)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceExcelMapping)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxBottom3)).EndInit();
			this.ultraGroupBoxBottom3.ResumeLayout(false);
			this.ultraTabPageControl5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
			this.ultraGroupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
			this.ultraGroupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControlWizard)).EndInit();
			this.ultraTabControlWizard.ResumeLayout(false);
			this.ResumeLayout(false);

        }
		#endregion InitializeComponent
	}
}
