namespace Pribedex.Applications.Selmezo
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Configuration;
	using System.Drawing;
	using System.Windows;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using System.Security;
	using System.Media;
	using System.Resources;
	using System.Drawing.Drawing2D;
	using System.Text.RegularExpressions;
	using Microsoft.Win32;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win.UltraWinGrid.ExcelExport;
	using Infragistics.Win.UltraWinToolbars;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinDataSource;
	using Infragistics.Win.Printing;
	using Infragistics.Win.SupportDialogs;
	using System.Data.SqlClient;
	using MySql.Data.MySqlClient;

	public partial class ControlContactList : LocalizableControl
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn0 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_FILE_AS);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_TITLE);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_FIRST_NAME);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_MIDDLE_INITIAL_NAME);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_LAST_NAME);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_SUFFIX);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_HOME_EMAIL);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_WORK_EMAIL);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_OTHER_EMAIL);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_COMPANY);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_DEPARTMENT);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_GROUP);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_CATEGORY);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_JOB_TITLE);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_MOBILE_PHONE);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_HOME_PHONE);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_WORK_PHONE);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_MAIN_PHONE);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_WORK_FAX);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_HOME_FAX);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_GOOGLE_VOICE);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_OTHER_PHONE);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_MOBILE_SEND_TO);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_PAGER);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_HOME_ADDRESS);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_WORK_ADDRESS);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_OTHER_ADDRESS);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_PROFILE_URL);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_BLOG_URL);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_HOME_PAGE);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_WORK_URL);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_OTHER_URL);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_NOTES);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn33 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_BIRTHDAY);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn34 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_ANNIVERSARY);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn35 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_NICKNAME);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn36 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_SPOUSE);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn37 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(KEY_OBJECT);
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem53 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem57 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem62 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_FILE_AS, -1, null, 2, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_TITLE);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_FIRST_NAME);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_MIDDLE_INITIAL_NAME);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_LAST_NAME, -1, null, 1, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_SUFFIX);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_HOME_EMAIL);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_WORK_EMAIL);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_OTHER_EMAIL);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_COMPANY);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_DEPARTMENT);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_GROUP, -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, true);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_CATEGORY);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_JOB_TITLE);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_MOBILE_PHONE);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_HOME_PHONE);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_WORK_PHONE);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_MAIN_PHONE);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_WORK_FAX);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_HOME_FAX);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_GOOGLE_VOICE);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_OTHER_PHONE);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_MOBILE_SEND_TO);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_PAGER);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_HOME_ADDRESS);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_WORK_ADDRESS);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_OTHER_ADDRESS);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_PROFILE_URL);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_BLOG_URL);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_HOME_PAGE);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_WORK_URL);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_OTHER_URL);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_NOTES);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_BIRTHDAY);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_ANNIVERSARY);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_NICKNAME);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_SPOUSE);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(KEY_OBJECT);
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem37 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem38 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem39 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem40 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem41 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem42 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem43 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem44 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem45 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem46 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem47 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem48 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem49 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem50 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem51 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem52 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem54 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem55 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem56 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem58 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem59 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem60 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem61 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem63 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem64 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem65 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolContextMenuSaveCurrentFilter = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save Current Filter");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolContextMenuFilterLoad = new Infragistics.Win.UltraWinToolbars.ButtonTool("Load Filter");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool menuToolFilter = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Filter");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSaveCurrentFilter = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save Current Filter");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolLoadFilter = new Infragistics.Win.UltraWinToolbars.ButtonTool("Load Filter");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolResetFilter = new Infragistics.Win.UltraWinToolbars.ButtonTool("Reset Filter");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolResetFilter2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Reset Filter");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolShowGroupByBox2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show Group By Box", "");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool menuToolContextMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNewContactContextMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Contact");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool menuToolFilter2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Filter");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolResetFilter3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Reset Filter");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolColumnChooser = new Infragistics.Win.UltraWinToolbars.ButtonTool("Column Chooser");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolShowGroupByBox3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show Group By Box", "");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExportContactsExcel = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export to Excel");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExportContactsExcel2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export to Excel");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNewContact = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Contact");
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDeleteContacts = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNewMeetingContact = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Meeting Request to Contact");
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolContextMenuNewEmailContact = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Email to Contact");
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolContextMenuNewMessageform = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Text Message to Contact");
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool userContextMenuContact = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenuContact");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolOpenContact = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open Contact");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolQuickPrint = new Infragistics.Win.UltraWinToolbars.ButtonTool("Quick Print");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNewContactContextMenu2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Contact");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolContextMenuNewMeetingRequest = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Meeting Request to Contact");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNewContactContextMenu3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Email to Contact");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNewContactContextMenu4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Text Message to Contact");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNewEventForContactContextMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Event for Contact");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNewTaskForContactContextMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Task for Contact");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNewNoteForContactContextMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Note for Contact");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolContextMenuContactImport = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import Contacts");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolContextMenuContactExport = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export Contacts");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolContextMenuDeleteContact = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolContactEdit = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open Contact");
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExportContactsNoContact = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export Contacts");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolImportContactsNoContact = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import Contacts");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNewEventForContactContextMenu2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Event for Contact");
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNewTaskForContactContextMenu2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Task for Contact");
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNewNoteForContactContextMenu2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Note for Contact");
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool userContextMenuNoContact = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenuNoContact");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNewContact3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Contact");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolImportContactsNoContact2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import Contacts");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExportContactsNoContact2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export Contacts");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolQuickPrint2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Quick Print");
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool userContextMenuColumnHeader = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenuColumnHeader");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolColumnChooser2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Column Chooser");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolShowGroupByBox4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show Group By Box", "");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolResetFilter5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Reset Filter");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolColumnChooser3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Column Chooser");
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel statusBarPanelFormDisplayerFormCountStatus = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			this.ultraDataSourceContacts = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.ultraGridFilterUIProvider = new Infragistics.Win.SupportDialogs.FilterUIProvider.UltraGridFilterUIProvider(this.components);
			this.ultraGridExcelExporter = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
			this.ultraTabStripControlSearchResults = new Infragistics.Win.UltraWinTabControl.UltraTabStripControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraComboEditorValueList = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.controlDurationEditor = new Pribedex.Applications.Selmezo.ControlDurationEditor();
			this.ultraComboEditorYesNo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraGridContacts = new Pribedex.Applications.Selmezo.ControlGrid();
			this.ultraFormattedTextEditor = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
			this.panelContactsTop = new System.Windows.Forms.Panel();
			this.ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraCheckEditorBeginsWith = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraComboEditorBeginsWith = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraComboEditorTextSearchContacts = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraDropDownButtonColumnsContacts = new Infragistics.Win.Misc.UltraDropDownButton();
			this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._ControlEventListView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ControlEventListView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ControlEventListView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ControlEventListView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraGridPrintDocument = new Pribedex.Applications.Selmezo.GridPrintDocument(this.components);
			this.ultraStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceContacts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabStripControlSearchResults)).BeginInit();
			this.ultraTabStripControlSearchResults.SuspendLayout();
			this.ultraTabSharedControlsPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorValueList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.controlDurationEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorYesNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridContacts)).BeginInit();
			this.panelContactsTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).BeginInit();
			this.ultraGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorBeginsWith)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorBeginsWith)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorTextSearchContacts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraDataSourceContacts
			// 
			this.ultraDataSourceContacts.Band.Columns.AddRange(new object[] {
            ultraDataColumn0,
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15,
            ultraDataColumn16,
            ultraDataColumn17,
            ultraDataColumn18,
            ultraDataColumn19,
            ultraDataColumn20,
            ultraDataColumn21,
            ultraDataColumn22,
            ultraDataColumn23,
            ultraDataColumn24,
            ultraDataColumn25,
            ultraDataColumn26,
            ultraDataColumn27,
            ultraDataColumn28,
            ultraDataColumn29,
            ultraDataColumn30,
            ultraDataColumn31,
            ultraDataColumn32,
            ultraDataColumn33,
            ultraDataColumn34,
            ultraDataColumn35,
            ultraDataColumn36,
            ultraDataColumn37});
			ultraDataColumn33.AllowDBNull = Infragistics.Win.DefaultableBoolean.True;
			ultraDataColumn33.DataType = typeof(System.DateTime);
			ultraDataColumn34.AllowDBNull = Infragistics.Win.DefaultableBoolean.True;
			ultraDataColumn34.DataType = typeof(System.DateTime);
			ultraDataColumn37.DataType = typeof(object);
			// 
			// ultraTabStripControlSearchResults
			// 
			this.ultraTabStripControlSearchResults.AllowTabMoving = true;
			appearance18.BorderAlpha = Infragistics.Win.Alpha.Transparent;
			this.ultraTabStripControlSearchResults.Appearance = appearance18;
			this.ultraTabStripControlSearchResults.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.Tab;
			this.ultraTabStripControlSearchResults.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabStripControlSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTabStripControlSearchResults.Location = new System.Drawing.Point(0, 0);
			this.ultraTabStripControlSearchResults.MaxVisibleTabRows = 1;
			this.ultraTabStripControlSearchResults.Name = "ultraTabStripControlSearchResults";
			this.ultraTabStripControlSearchResults.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.ultraComboEditorValueList,
            this.controlDurationEditor,
            this.ultraComboEditorYesNo,
            this.ultraGridContacts,
            this.ultraFormattedTextEditor,
            this.panelContactsTop});
			this.ultraTabStripControlSearchResults.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabStripControlSearchResults.Size = new System.Drawing.Size(1174, 412);
			this.ultraTabStripControlSearchResults.TabCloseButtonAlignment = Infragistics.Win.UltraWinTabs.TabCloseButtonAlignment.AfterContent;
			this.ultraTabStripControlSearchResults.TabCloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Always;
			this.ultraTabStripControlSearchResults.TabIndex = 19;
			appearance22.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.ZoomHS;
			this.ultraTabStripControlSearchResults.TabListButtonAppearance = appearance22;
			this.ultraTabStripControlSearchResults.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
			this.ultraTabStripControlSearchResults.TabsPerRow = 2;
			this.ultraTabStripControlSearchResults.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabStripControlSearchResults_SelectedTabChanged);
			this.ultraTabStripControlSearchResults.TabClosed += new Infragistics.Win.UltraWinTabControl.TabClosedEventHandler(this.ultraTabStripControlSearchResults_TabClosed);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Controls.Add(this.ultraComboEditorValueList);
			this.ultraTabSharedControlsPage1.Controls.Add(this.controlDurationEditor);
			this.ultraTabSharedControlsPage1.Controls.Add(this.ultraComboEditorYesNo);
			this.ultraTabSharedControlsPage1.Controls.Add(this.ultraGridContacts);
			this.ultraTabSharedControlsPage1.Controls.Add(this.ultraFormattedTextEditor);
			this.ultraTabSharedControlsPage1.Controls.Add(this.panelContactsTop);
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(1, 1);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1170, 389);
			// 
			// ultraComboEditorValueList
			// 
			this.ultraComboEditorValueList.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.ultraComboEditorValueList.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.ultraComboEditorValueList.Location = new System.Drawing.Point(521, 204);
			this.ultraComboEditorValueList.Name = "ultraComboEditorValueList";
			this.ultraComboEditorValueList.NullText = "No";
			this.ultraComboEditorValueList.Size = new System.Drawing.Size(144, 21);
			this.ultraComboEditorValueList.TabIndex = 17;
			this.ultraComboEditorValueList.Visible = false;
			// 
			// controlDurationEditor
			// 
			this.controlDurationEditor.DurationValue = System.TimeSpan.Parse("00:00:00");
			this.controlDurationEditor.Location = new System.Drawing.Point(526, 196);
			this.controlDurationEditor.Name = "controlDurationEditor";
			this.controlDurationEditor.Size = new System.Drawing.Size(118, 21);
			this.controlDurationEditor.TabIndex = 16;
			this.controlDurationEditor.Text = "0 minutes";
			this.controlDurationEditor.Visible = false;
			// 
			// ultraComboEditorYesNo
			// 
			this.ultraComboEditorYesNo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			valueListItem53.DataValue = "Yes";
			valueListItem57.DataValue = "No";
			valueListItem62.DataValue = "Maybe";
			this.ultraComboEditorYesNo.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem53,
            valueListItem57,
            valueListItem62});
			this.ultraComboEditorYesNo.Location = new System.Drawing.Point(513, 196);
			this.ultraComboEditorYesNo.Name = "ultraComboEditorYesNo";
			this.ultraComboEditorYesNo.NullText = "No";
			this.ultraComboEditorYesNo.Size = new System.Drawing.Size(144, 21);
			this.ultraComboEditorYesNo.TabIndex = 15;
			this.ultraComboEditorYesNo.Text = "No";
			this.ultraComboEditorYesNo.Visible = false;
			// 
			// ultraGridContacts
			// 
			this.ultraGridContacts.AllowDrop = true;
			this.ultraGridContacts.DataSource = this.ultraDataSourceContacts;
			appearance26.BackColor = System.Drawing.SystemColors.Window;
			appearance26.BorderAlpha = Infragistics.Win.Alpha.Opaque;
			appearance26.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.ultraGridContacts.DisplayLayout.Appearance = appearance26;
			this.ultraGridContacts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Width = 169;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Hidden = true;
			ultraGridColumn3.Header.VisiblePosition = 3;
			ultraGridColumn3.Hidden = true;
			ultraGridColumn4.Header.VisiblePosition = 4;
			ultraGridColumn4.Hidden = true;
			ultraGridColumn5.Header.VisiblePosition = 2;
			ultraGridColumn5.Hidden = true;
			ultraGridColumn6.Header.VisiblePosition = 5;
			ultraGridColumn6.Hidden = true;
			ultraGridColumn7.Header.VisiblePosition = 8;
			ultraGridColumn8.Header.VisiblePosition = 9;
			ultraGridColumn9.Header.Caption = "Other Email";
			ultraGridColumn9.Header.VisiblePosition = 10;
			ultraGridColumn9.Width = 146;
			ultraGridColumn10.Header.VisiblePosition = 23;
			ultraGridColumn10.Hidden = true;
			ultraGridColumn11.Header.VisiblePosition = 25;
			ultraGridColumn11.Hidden = true;
			ultraGridColumn12.Header.Caption = "Group/Folder";
			ultraGridColumn12.Header.VisiblePosition = 6;
			ultraGridColumn13.Header.VisiblePosition = 7;
			ultraGridColumn13.Width = 120;
			ultraGridColumn14.Header.VisiblePosition = 24;
			ultraGridColumn14.Hidden = true;
			ultraGridColumn15.Header.VisiblePosition = 11;
			ultraGridColumn16.Header.VisiblePosition = 12;
			ultraGridColumn17.Header.Caption = "Work Phone";
			ultraGridColumn17.Header.VisiblePosition = 13;
			ultraGridColumn18.Header.VisiblePosition = 14;
			ultraGridColumn18.Hidden = true;
			ultraGridColumn19.Header.Caption = "Work Fax";
			ultraGridColumn19.Header.VisiblePosition = 15;
			ultraGridColumn19.Hidden = true;
			ultraGridColumn20.Header.VisiblePosition = 16;
			ultraGridColumn20.Hidden = true;
			ultraGridColumn21.Header.VisiblePosition = 17;
			ultraGridColumn21.Hidden = true;
			ultraGridColumn22.Header.VisiblePosition = 19;
			ultraGridColumn22.Hidden = true;
			ultraGridColumn23.Header.VisiblePosition = 22;
			ultraGridColumn23.Hidden = true;
			ultraGridColumn24.Header.VisiblePosition = 18;
			ultraGridColumn24.Hidden = true;
			ultraGridColumn25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn25.Header.VisiblePosition = 26;
			ultraGridColumn25.Hidden = true;
			ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn26.Header.Caption = "Work Address";
			ultraGridColumn26.Header.VisiblePosition = 27;
			ultraGridColumn26.Hidden = true;
			ultraGridColumn27.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn27.Header.VisiblePosition = 28;
			ultraGridColumn27.Hidden = true;
			ultraGridColumn28.Header.VisiblePosition = 31;
			ultraGridColumn28.Hidden = true;
			ultraGridColumn29.Header.VisiblePosition = 32;
			ultraGridColumn29.Hidden = true;
			ultraGridColumn30.Header.Caption = "Home Page";
			ultraGridColumn30.Header.VisiblePosition = 33;
			ultraGridColumn30.Hidden = true;
			ultraGridColumn31.Header.VisiblePosition = 34;
			ultraGridColumn31.Hidden = true;
			ultraGridColumn32.Header.VisiblePosition = 35;
			ultraGridColumn32.Hidden = true;
			ultraGridColumn33.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
			ultraGridColumn33.Header.VisiblePosition = 36;
			ultraGridColumn34.Header.VisiblePosition = 20;
			ultraGridColumn34.PromptChar = ' ';
			ultraGridColumn35.Header.VisiblePosition = 21;
			ultraGridColumn35.Hidden = true;
			ultraGridColumn35.PromptChar = ' ';
			ultraGridColumn36.Header.VisiblePosition = 29;
			ultraGridColumn36.Hidden = true;
			ultraGridColumn37.Header.VisiblePosition = 30;
			ultraGridColumn37.Hidden = true;
			ultraGridColumn38.Header.VisiblePosition = 37;
			ultraGridColumn38.Hidden = true;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38});
			this.ultraGridContacts.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ultraGridContacts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraGridContacts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridContacts.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
			appearance20.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance20.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.ultraGridContacts.DisplayLayout.GroupByBox.Appearance = appearance20;
			appearance23.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGridContacts.DisplayLayout.GroupByBox.BandLabelAppearance = appearance23;
			this.ultraGridContacts.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGridContacts.DisplayLayout.GroupByBox.Hidden = true;
			appearance15.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance15.BackColor2 = System.Drawing.SystemColors.Control;
			appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGridContacts.DisplayLayout.GroupByBox.PromptAppearance = appearance15;
			this.ultraGridContacts.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGridContacts.DisplayLayout.MaxRowScrollRegions = 1;
			appearance21.BackColor = System.Drawing.SystemColors.Window;
			appearance21.BorderColor = System.Drawing.SystemColors.ControlLight;
			appearance21.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraGridContacts.DisplayLayout.Override.ActiveCellAppearance = appearance21;
			this.ultraGridContacts.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
			this.ultraGridContacts.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridContacts.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGridContacts.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			appearance16.BorderAlpha = Infragistics.Win.Alpha.Opaque;
			appearance16.BorderColor = System.Drawing.SystemColors.ControlLight;
			this.ultraGridContacts.DisplayLayout.Override.CellAppearance = appearance16;
			this.ultraGridContacts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ultraGridContacts.DisplayLayout.Override.CellPadding = 0;
			this.ultraGridContacts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ultraGridContacts.DisplayLayout.Override.NullText = "";
			appearance17.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.ultraGridContacts.DisplayLayout.Override.RowAlternateAppearance = appearance17;
			appearance24.BorderAlpha = Infragistics.Win.Alpha.Opaque;
			appearance24.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.ultraGridContacts.DisplayLayout.Override.RowAppearance = appearance24;
			this.ultraGridContacts.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
			this.ultraGridContacts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGridContacts.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			appearance25.BackColor = System.Drawing.SystemColors.Highlight;
			appearance25.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraGridContacts.DisplayLayout.Override.SelectedCellAppearance = appearance25;
			appearance27.BackColor = System.Drawing.SystemColors.Highlight;
			appearance27.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraGridContacts.DisplayLayout.Override.SelectedRowAppearance = appearance27;
			this.ultraGridContacts.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.ultraGridContacts.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGridContacts.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			this.ultraGridContacts.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
			this.ultraGridContacts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.ultraGridContacts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGridContacts.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ultraGridContacts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGridContacts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.ultraGridContacts.Location = new System.Drawing.Point(0, 29);
			this.ultraGridContacts.Name = "ultraGridContacts";
			this.ultraGridContacts.Size = new System.Drawing.Size(1170, 360);
			this.ultraGridContacts.TabIndex = 13;
			this.ultraGridContacts.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
			this.ultraGridContacts.AfterCellActivate += new System.EventHandler(this.ultraGridContacts_AfterCellActivate);
			this.ultraGridContacts.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridContacts_AfterCellUpdate);
			this.ultraGridContacts.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGridContacts_AfterSelectChange);
			this.ultraGridContacts.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ultraGridContacts_BeforeCellUpdate);
			this.ultraGridContacts.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGridContacts_DoubleClickRow);
			this.ultraGridContacts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraGridContacts_KeyDown);
			this.ultraGridContacts.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraGridContacts_MouseDown);
			// 
			// ultraFormattedTextEditor
			// 
			appearance30.TextVAlignAsString = "Middle";
			this.ultraFormattedTextEditor.Appearance = appearance30;
			this.ultraFormattedTextEditor.Location = new System.Drawing.Point(441, 181);
			this.ultraFormattedTextEditor.Name = "ultraFormattedTextEditor";
			this.ultraFormattedTextEditor.ScrollBarDisplayStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Never;
			this.ultraFormattedTextEditor.Size = new System.Drawing.Size(289, 21);
			this.ultraFormattedTextEditor.TabIndex = 14;
			this.ultraFormattedTextEditor.Value = "";
			this.ultraFormattedTextEditor.Visible = false;
			// 
			// panelContactsTop
			// 
			this.panelContactsTop.BackColor = System.Drawing.Color.Transparent;
			this.panelContactsTop.Controls.Add(this.ultraGroupBox);
			this.panelContactsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelContactsTop.Location = new System.Drawing.Point(0, 0);
			this.panelContactsTop.Name = "panelContactsTop";
			this.panelContactsTop.Size = new System.Drawing.Size(1170, 29);
			this.panelContactsTop.TabIndex = 12;
			// 
			// ultraGroupBox
			// 
			this.ultraGroupBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
			this.ultraGroupBox.Controls.Add(this.ultraCheckEditorBeginsWith);
			this.ultraGroupBox.Controls.Add(this.ultraComboEditorBeginsWith);
			this.ultraGroupBox.Controls.Add(this.ultraComboEditorTextSearchContacts);
			this.ultraGroupBox.Controls.Add(this.ultraDropDownButtonColumnsContacts);
			this.ultraGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox.Name = "ultraGroupBox";
			this.ultraGroupBox.Size = new System.Drawing.Size(1170, 29);
			this.ultraGroupBox.TabIndex = 20;
			// 
			// ultraCheckEditorBeginsWith
			// 
			this.ultraCheckEditorBeginsWith.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			appearance42.BackColor = System.Drawing.Color.Transparent;
			this.ultraCheckEditorBeginsWith.Appearance = appearance42;
			this.ultraCheckEditorBeginsWith.AutoSize = true;
			this.ultraCheckEditorBeginsWith.BackColor = System.Drawing.Color.Transparent;
			this.ultraCheckEditorBeginsWith.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraCheckEditorBeginsWith.Location = new System.Drawing.Point(4, 8);
			this.ultraCheckEditorBeginsWith.Name = "ultraCheckEditorBeginsWith";
			this.ultraCheckEditorBeginsWith.Size = new System.Drawing.Size(197, 17);
			this.ultraCheckEditorBeginsWith.TabIndex = 13;
			this.ultraCheckEditorBeginsWith.Text = "Show only contacts beginning with:";
			this.ultraCheckEditorBeginsWith.CheckedChanged += new System.EventHandler(this.ultraCheckEditorBeginsWith_CheckedChanged);
			// 
			// ultraComboEditorBeginsWith
			// 
			this.ultraComboEditorBeginsWith.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			valueListItem37.DataValue = "A";
			valueListItem38.DataValue = "B";
			valueListItem39.DataValue = "C";
			valueListItem40.DataValue = "D";
			valueListItem41.DataValue = "E";
			valueListItem42.DataValue = "F";
			valueListItem43.DataValue = "G";
			valueListItem44.DataValue = "H";
			valueListItem45.DataValue = "I";
			valueListItem46.DataValue = "J";
			valueListItem47.DataValue = "K";
			valueListItem48.DataValue = "L";
			valueListItem49.DataValue = "M";
			valueListItem50.DataValue = "N";
			valueListItem51.DataValue = "O";
			valueListItem52.DataValue = "P";
			valueListItem54.DataValue = "Q";
			valueListItem55.DataValue = "R";
			valueListItem56.DataValue = "S";
			valueListItem58.DataValue = "T";
			valueListItem59.DataValue = "U";
			valueListItem60.DataValue = "V";
			valueListItem61.DataValue = "W";
			valueListItem63.DataValue = "X";
			valueListItem64.DataValue = "Y";
			valueListItem65.DataValue = "Z";
			this.ultraComboEditorBeginsWith.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem37,
            valueListItem38,
            valueListItem39,
            valueListItem40,
            valueListItem41,
            valueListItem42,
            valueListItem43,
            valueListItem44,
            valueListItem45,
            valueListItem46,
            valueListItem47,
            valueListItem48,
            valueListItem49,
            valueListItem50,
            valueListItem51,
            valueListItem52,
            valueListItem54,
            valueListItem55,
            valueListItem56,
            valueListItem58,
            valueListItem59,
            valueListItem60,
            valueListItem61,
            valueListItem63,
            valueListItem64,
            valueListItem65});
			this.ultraComboEditorBeginsWith.Location = new System.Drawing.Point(272, 5);
			this.ultraComboEditorBeginsWith.MaxDropDownItems = 26;
			this.ultraComboEditorBeginsWith.Name = "ultraComboEditorBeginsWith";
			this.ultraComboEditorBeginsWith.Size = new System.Drawing.Size(67, 21);
			this.ultraComboEditorBeginsWith.TabIndex = 12;
			this.ultraComboEditorBeginsWith.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
			this.ultraComboEditorBeginsWith.ValueChanged += new System.EventHandler(this.ultraComboEditorBeginsWith_ValueChanged);
			// 
			// ultraComboEditorTextSearchContacts
			// 
			this.ultraComboEditorTextSearchContacts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance3.ImageHAlign = Infragistics.Win.HAlign.Right;
			this.ultraComboEditorTextSearchContacts.Appearance = appearance3;
			this.ultraComboEditorTextSearchContacts.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			appearance4.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.ZoomHS;
			appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
			editorButton1.Appearance = appearance4;
			this.ultraComboEditorTextSearchContacts.ButtonsRight.Add(editorButton1);
			this.ultraComboEditorTextSearchContacts.Location = new System.Drawing.Point(943, 5);
			this.ultraComboEditorTextSearchContacts.MaxDropDownItems = 16;
			this.ultraComboEditorTextSearchContacts.Name = "ultraComboEditorTextSearchContacts";
			this.ultraComboEditorTextSearchContacts.NullText = "Search...";
			appearance5.FontData.BoldAsString = "False";
			appearance5.FontData.ItalicAsString = "True";
			appearance5.ForeColor = System.Drawing.Color.DarkGray;
			appearance5.ImageHAlign = Infragistics.Win.HAlign.Right;
			this.ultraComboEditorTextSearchContacts.NullTextAppearance = appearance5;
			this.ultraComboEditorTextSearchContacts.Size = new System.Drawing.Size(177, 21);
			this.ultraComboEditorTextSearchContacts.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			this.ultraComboEditorTextSearchContacts.TabIndex = 11;
			this.ultraComboEditorTextSearchContacts.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
			this.ultraComboEditorTextSearchContacts.AfterCloseUp += new System.EventHandler(this.ultraComboEditorTextSearchContacts_AfterCloseUp);
			this.ultraComboEditorTextSearchContacts.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraComboEditorTextSearchContacts_EditorButtonClick);
			this.ultraComboEditorTextSearchContacts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraComboEditorTextSearchContacts_KeyDown);
			this.ultraComboEditorTextSearchContacts.Leave += new System.EventHandler(this.ultraComboEditorTextSearchContacts_Leave);
			// 
			// ultraDropDownButtonColumnsContacts
			// 
			this.ultraDropDownButtonColumnsContacts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance2.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.settings16;
			this.ultraDropDownButtonColumnsContacts.Appearance = appearance2;
			this.ultraDropDownButtonColumnsContacts.Location = new System.Drawing.Point(1126, 4);
			this.ultraDropDownButtonColumnsContacts.Name = "ultraDropDownButtonColumnsContacts";
			this.ultraDropDownButtonColumnsContacts.PopupItemKey = "ContextMenu";
			this.ultraDropDownButtonColumnsContacts.PopupItemProvider = this.ultraToolbarsManager;
			this.ultraDropDownButtonColumnsContacts.Size = new System.Drawing.Size(40, 24);
			this.ultraDropDownButtonColumnsContacts.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
			this.ultraDropDownButtonColumnsContacts.TabIndex = 9;
			// 
			// ultraToolbarsManager
			// 
			this.ultraToolbarsManager.DesignerFlags = 1;
			this.ultraToolbarsManager.DockWithinContainer = this;
			this.ultraToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
			this.ultraToolbarsManager.LockToolbars = true;
			this.ultraToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.UserViewing;
			this.ultraToolbarsManager.ShowFullMenusDelay = 500;
			appearance6.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.Filter2HS;
			buttonToolContextMenuSaveCurrentFilter.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
			buttonToolContextMenuSaveCurrentFilter.SharedPropsInternal.Caption = "Save Current Filter";
			buttonToolContextMenuFilterLoad.SharedPropsInternal.Caption = "Load Filter";
			buttonToolContextMenuFilterLoad.SharedPropsInternal.CustomizerCaption = "Load Filter";
			menuToolFilter.SharedPropsInternal.Caption = "Filter";
			buttonToolResetFilter.InstanceProps.IsFirstInGroup = true;
			menuToolFilter.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolSaveCurrentFilter,
            buttonToolLoadFilter,
            buttonToolResetFilter});
			buttonToolResetFilter2.SharedPropsInternal.Caption = "&Reset Filter";
			stateButtonToolShowGroupByBox2.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			stateButtonToolShowGroupByBox2.SharedPropsInternal.Caption = "Show Group &By Box";
			stateButtonToolShowGroupByBox2.SharedPropsInternal.CustomizerCaption = "Show Group By Box";
			menuToolContextMenu.SharedPropsInternal.Caption = "ContextMenu";
			buttonToolColumnChooser.InstanceProps.IsFirstInGroup = true;
			stateButtonToolShowGroupByBox3.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			buttonToolExportContactsExcel.InstanceProps.IsFirstInGroup = true;
			menuToolContextMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolNewContactContextMenu,
            menuToolFilter2,
            buttonToolResetFilter3,
            buttonToolColumnChooser,
            stateButtonToolShowGroupByBox3,
            buttonToolExportContactsExcel});
			appearance13.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.excel;
			buttonToolExportContactsExcel2.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
			buttonToolExportContactsExcel2.SharedPropsInternal.Caption = "&Export to Excel";
			appearance28.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.contacts_add;
			buttonToolNewContact.SharedPropsInternal.AppearancesSmall.Appearance = appearance28;
			buttonToolNewContact.SharedPropsInternal.Caption = "&New Contact";
			appearance29.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.contacts_delete;
			buttonToolDeleteContacts.SharedPropsInternal.AppearancesSmall.Appearance = appearance29;
			buttonToolDeleteContacts.SharedPropsInternal.Caption = "&Delete";
			appearance31.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.new_meeting_request;
			buttonToolNewMeetingContact.SharedPropsInternal.AppearancesSmall.Appearance = appearance31;
			buttonToolNewMeetingContact.SharedPropsInternal.Caption = "New &Meeting Request to Contact";
			appearance32.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.email;
			buttonToolContextMenuNewEmailContact.SharedPropsInternal.AppearancesSmall.Appearance = appearance32;
			buttonToolContextMenuNewEmailContact.SharedPropsInternal.Caption = "New &Email to Contact";
			appearance33.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.text_message;
			buttonToolContextMenuNewMessageform.SharedPropsInternal.AppearancesSmall.Appearance = appearance33;
			buttonToolContextMenuNewMessageform.SharedPropsInternal.Caption = "New &Text Message to Contact";
			userContextMenuContact.SharedPropsInternal.Caption = "ContextMenuContact";
			buttonToolNewContactContextMenu2.InstanceProps.IsFirstInGroup = true;
			buttonToolContextMenuNewMeetingRequest.InstanceProps.IsFirstInGroup = true;
			buttonToolNewEventForContactContextMenu.InstanceProps.IsFirstInGroup = true;
			buttonToolContextMenuContactImport.InstanceProps.IsFirstInGroup = true;
			buttonToolContextMenuDeleteContact.InstanceProps.IsFirstInGroup = true;
			userContextMenuContact.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolOpenContact,
            buttonToolQuickPrint,
            buttonToolNewContactContextMenu2,
            buttonToolContextMenuNewMeetingRequest,
            buttonToolNewContactContextMenu3,
            buttonToolNewContactContextMenu4,
            buttonToolNewEventForContactContextMenu,
            buttonToolNewTaskForContactContextMenu,
            buttonToolNewNoteForContactContextMenu,
            buttonToolContextMenuContactImport,
            buttonToolContextMenuContactExport,
            buttonToolContextMenuDeleteContact});
			appearance34.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.edit24;
			buttonToolContactEdit.SharedPropsInternal.AppearancesSmall.Appearance = appearance34;
			buttonToolContactEdit.SharedPropsInternal.Caption = "Open Contact";
			buttonToolExportContactsNoContact.SharedPropsInternal.Caption = "&Export Contacts";
			buttonToolImportContactsNoContact.SharedPropsInternal.Caption = "&Import Contacts";
			appearance35.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.newevent_16x16_2;
			buttonToolNewEventForContactContextMenu2.SharedPropsInternal.AppearancesSmall.Appearance = appearance35;
			buttonToolNewEventForContactContextMenu2.SharedPropsInternal.Caption = "New Event for Contact";
			buttonToolNewEventForContactContextMenu2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance36.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.newtask;
			buttonToolNewTaskForContactContextMenu2.SharedPropsInternal.AppearancesSmall.Appearance = appearance36;
			buttonToolNewTaskForContactContextMenu2.SharedPropsInternal.Caption = "New Task for Contact";
			appearance37.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.note_add;
			buttonToolNewNoteForContactContextMenu2.SharedPropsInternal.AppearancesSmall.Appearance = appearance37;
			buttonToolNewNoteForContactContextMenu2.SharedPropsInternal.Caption = "New Note for Contact";
			userContextMenuNoContact.SharedPropsInternal.Caption = "ContextMenuNoContact";
			buttonToolImportContactsNoContact2.InstanceProps.IsFirstInGroup = true;
			userContextMenuNoContact.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolNewContact3,
            buttonToolImportContactsNoContact2,
            buttonToolExportContactsNoContact2});
			appearance38.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.PrintHS;
			buttonToolQuickPrint2.SharedPropsInternal.AppearancesSmall.Appearance = appearance38;
			buttonToolQuickPrint2.SharedPropsInternal.Caption = "Quick Print";
			buttonToolQuickPrint2.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftP;
			userContextMenuColumnHeader.SharedPropsInternal.Caption = "ContextMenuColumnHeader";
			stateButtonToolShowGroupByBox4.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
			userContextMenuColumnHeader.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolColumnChooser2,
            stateButtonToolShowGroupByBox4,
            buttonToolResetFilter5});
			appearance39.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.Columns;
			buttonToolColumnChooser3.SharedPropsInternal.AppearancesSmall.Appearance = appearance39;
			buttonToolColumnChooser3.SharedPropsInternal.Caption = "Column Chooser";
			this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolContextMenuSaveCurrentFilter,
            buttonToolContextMenuFilterLoad,
            menuToolFilter,
            buttonToolResetFilter2,
            stateButtonToolShowGroupByBox2,
            menuToolContextMenu,
            buttonToolExportContactsExcel2,
            buttonToolNewContact,
            buttonToolDeleteContacts,
            buttonToolNewMeetingContact,
            buttonToolContextMenuNewEmailContact,
            buttonToolContextMenuNewMessageform,
            userContextMenuContact,
            buttonToolContactEdit,
            buttonToolExportContactsNoContact,
            buttonToolImportContactsNoContact,
            buttonToolNewEventForContactContextMenu2,
            buttonToolNewTaskForContactContextMenu2,
            buttonToolNewNoteForContactContextMenu2,
            userContextMenuNoContact,
            buttonToolQuickPrint2,
            userContextMenuColumnHeader,
            buttonToolColumnChooser3});
			this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
			this.ultraToolbarsManager.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.ultraToolbarsManager_BeforeToolDropdown);
			// 
			// _ControlEventListView_Toolbars_Dock_Area_Left
			// 
			this._ControlEventListView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ControlEventListView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.Transparent;
			this._ControlEventListView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._ControlEventListView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ControlEventListView_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._ControlEventListView_Toolbars_Dock_Area_Left.Name = "_ControlEventListView_Toolbars_Dock_Area_Left";
			this._ControlEventListView_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 412);
			this._ControlEventListView_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// _ControlEventListView_Toolbars_Dock_Area_Right
			// 
			this._ControlEventListView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ControlEventListView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.Transparent;
			this._ControlEventListView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._ControlEventListView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ControlEventListView_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1174, 0);
			this._ControlEventListView_Toolbars_Dock_Area_Right.Name = "_ControlEventListView_Toolbars_Dock_Area_Right";
			this._ControlEventListView_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 412);
			this._ControlEventListView_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// _ControlEventListView_Toolbars_Dock_Area_Top
			// 
			this._ControlEventListView_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ControlEventListView_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.Transparent;
			this._ControlEventListView_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._ControlEventListView_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ControlEventListView_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._ControlEventListView_Toolbars_Dock_Area_Top.Name = "_ControlEventListView_Toolbars_Dock_Area_Top";
			this._ControlEventListView_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1174, 0);
			this._ControlEventListView_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// _ControlEventListView_Toolbars_Dock_Area_Bottom
			// 
			this._ControlEventListView_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ControlEventListView_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.Transparent;
			this._ControlEventListView_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._ControlEventListView_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ControlEventListView_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 412);
			this._ControlEventListView_Toolbars_Dock_Area_Bottom.Name = "_ControlEventListView_Toolbars_Dock_Area_Bottom";
			this._ControlEventListView_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1174, 0);
			this._ControlEventListView_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// ultraGridPrintDocument
			// 
			this.ultraGridPrintDocument.DocumentName = "SelmeZo";
			this.ultraGridPrintDocument.FitWidthToPages = 1;
			this.ultraGridPrintDocument.Grid = this.ultraGridContacts;
			this.ultraGridPrintDocument.SaveSettings = true;
			this.ultraGridPrintDocument.SettingsKey = "ContactList.ultraGridPrintDocument";
			// 
			// ultraStatusBar
			// 
			this.ultraStatusBar.Location = new System.Drawing.Point(0, 412);
			this.ultraStatusBar.Name = "ultraStatusBar";
			statusBarPanelFormDisplayerFormCountStatus.Key = "Selected";
			statusBarPanelFormDisplayerFormCountStatus.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
			statusBarPanelFormDisplayerFormCountStatus.Text = "0 contacts selected";
			statusBarPanelFormDisplayerFormCountStatus.Width = 200;
			this.ultraStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            statusBarPanelFormDisplayerFormCountStatus});
			this.ultraStatusBar.Size = new System.Drawing.Size(1174, 23);
			this.ultraStatusBar.TabIndex = 26;
			// 
			// ControlContactList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.ultraTabStripControlSearchResults);
			this.Controls.Add(this._ControlEventListView_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._ControlEventListView_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._ControlEventListView_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._ControlEventListView_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this.ultraStatusBar);
			this.Name = "ControlContactList";
			this.Size = new System.Drawing.Size(1174, 435);
			this.Resize += new System.EventHandler(this.ControlContactList_Resize);
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceContacts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabStripControlSearchResults)).EndInit();
			this.ultraTabStripControlSearchResults.ResumeLayout(false);
			this.ultraTabSharedControlsPage1.ResumeLayout(false);
			this.ultraTabSharedControlsPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorValueList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.controlDurationEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorYesNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridContacts)).EndInit();
			this.panelContactsTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).EndInit();
			this.ultraGroupBox.ResumeLayout(false);
			this.ultraGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorBeginsWith)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorBeginsWith)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorTextSearchContacts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
			((System.Configuration.IPersistComponentSettings)(this.ultraGridPrintDocument)).LoadComponentSettings();
			this.ResumeLayout(false);
		}
	}
}
