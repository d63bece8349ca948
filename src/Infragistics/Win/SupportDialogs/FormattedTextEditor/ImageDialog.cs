/*
 * Runs a Windows Forms dialog where the user picks an image by URL or file, a description, a float
 * style, and a width and height or a percentage scale, and sees the resulting <img .../> tag
 * rendered in a preview label. A caller passes a settings Hashtable to ISupportDialog.Initialize,
 * which loads the controls while the initializing flag suppresses the change handlers. Each later
 * edit updates the shared StyleInfo (also shown in the property grid), sets the modified flag and
 * rebuilds the preview through CreateImgTag. When the form closes, the tag is stored in imageTag,
 * and the Result property returns the values in a Hashtable.
 */
#region Using directives

using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;


#endregion // Using directives


namespace Infragistics.Win.SupportDialogs.FormattedTextEditor
{
	/// <summary>
	/// Summary description for ImageDialog.
	/// </summary>
	public class ImageDialog : System.Windows.Forms.Form, Infragistics.Win.FormattedLinkLabel.ISupportDialog
    {
        private System.Windows.Forms.Panel pnlButtons;
		private Infragistics.Win.Misc.UltraButton btnOK;
		private Infragistics.Win.Misc.UltraButton btnCancel;
		private Infragistics.Win.Misc.UltraGroupBox ugbEdit;
		private Infragistics.Win.Misc.UltraGroupBox ugbPreview;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
		private System.Windows.Forms.Panel pnlEdit;
		private Infragistics.Win.Misc.UltraLabel lblHeight;
		private Infragistics.Win.Misc.UltraLabel lblWidth;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlEdit_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlEdit_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlEdit_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlEdit_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.Misc.UltraLabel lblURL;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtURL;
		private Infragistics.Win.Misc.UltraLabel lblToolTipText;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtToolTipText;
		private Infragistics.Win.Misc.UltraGroupBox ugbAdvancedSettings;
        private System.Windows.Forms.ColorDialog colorDialog1;
		private Infragistics.Win.Misc.UltraLabel lblFloatStyle;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosFloatType;

        private System.Windows.Forms.PropertyGrid pgStyleInfo;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uneWidth;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uneHeight;
		private Infragistics.Win.Misc.UltraGridBagLayoutManager lmDialog;
		private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel lblPreview;
		private Infragistics.Win.Misc.UltraLabel ultraLabelPercentage;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEmbedInXML;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorPercentage;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Current image. It may have come from the caller or been loaded here; the next field
		/// records which.
		/// </summary>
		private System.Drawing.Image lastImg = null;
		private string lastImgURL = null;
		/// <summary>
		/// True only after ProcessURLChanged has loaded the image itself, so an image supplied by
		/// the caller is never disposed here.
		/// </summary>
		private bool needToDisposeLastImage = false;
		/// <summary>
		/// One StyleInfo instance is shared by the property grid, the width, height and float
		/// controls, and the generated tag.
		/// </summary>
		private StyleInfo styleInfo = null;
		/// <summary>
		/// Set when Pack is called before the form is visible and created; the Load handler then
		/// packs again.
		/// </summary>
		private bool needsToPack = true;
		private bool modified = false;
		private FormattedLinkEditor editorBeingEdited = null;
		/// <summary>
		/// While true, the value-changed handlers return at once, so setting controls from code
		/// does not mark the dialog modified or re-parse the style.
		/// </summary>
		private bool initializing = false;

		private OpenFileDialog openFileDialog = new OpenFileDialog();
		/// <summary>
		/// Tag built in the Closing handler. It is null when the image source was invalid.
		/// </summary>
		internal string imageTag = null;


		/// <summary>
		/// ctor 
		/// </summary>
		public ImageDialog()
		{
			// Order matters: the controls must exist before InitializeUI localizes them, and
			// Initialize then creates a default StyleInfo so that CreateImgTag can run.
			InitializeComponent();

			InitializeUI();
			Initialize();
		}

		/// <summary>
		/// Overridden. Cleans up any resources being used.
		/// </summary>
		/// <param name="disposing">True if managed and unmanaged resources should be disposed; False to release only unmanaged resources.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				#region OpenFileDialog
				// The OpenFileDialog is not part of components, so it is disposed here and the
				// field is cleared.
				if (this.openFileDialog != null)
				{
					this.openFileDialog.Dispose();
					this.openFileDialog = null;
				}
				#endregion // OpenFileDialog
			}
			base.Dispose( disposing );
		}

		#region Infragistics Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint2 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint1 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint3 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint4 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnOK = new Infragistics.Win.Misc.UltraButton();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.ugbEdit = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlEdit = new System.Windows.Forms.Panel();
			this.ultraNumericEditorPercentage = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ultraLabelPercentage = new Infragistics.Win.Misc.UltraLabel();
			this.uneHeight = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.uneWidth = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblFloatStyle = new Infragistics.Win.Misc.UltraLabel();
			this.uosFloatType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.lblHeight = new Infragistics.Win.Misc.UltraLabel();
			this.lblWidth = new Infragistics.Win.Misc.UltraLabel();
			this.chkEmbedInXML = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._pnlEdit_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlEdit_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlEdit_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlEdit_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.txtURL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtToolTipText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblURL = new Infragistics.Win.Misc.UltraLabel();
			this.lblToolTipText = new Infragistics.Win.Misc.UltraLabel();
			this.ugbPreview = new Infragistics.Win.Misc.UltraGroupBox();
			this.lblPreview = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
			this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			this.lmDialog = new Infragistics.Win.Misc.UltraGridBagLayoutManager(this.components);
			this.ugbAdvancedSettings = new Infragistics.Win.Misc.UltraGroupBox();
			this.pgStyleInfo = new System.Windows.Forms.PropertyGrid();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.pnlButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugbEdit)).BeginInit();
			this.ugbEdit.SuspendLayout();
			this.pnlEdit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPercentage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uosFloatType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEmbedInXML)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtURL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtToolTipText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbPreview)).BeginInit();
			this.ugbPreview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lmDialog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbAdvancedSettings)).BeginInit();
			this.ugbAdvancedSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.btnOK);
			this.pnlButtons.Controls.Add(this.btnCancel);
			gridBagConstraint2.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint2.OriginX = 0;
			gridBagConstraint2.OriginY = 2;
			gridBagConstraint2.SpanX = 2;
			this.lmDialog.SetGridBagConstraint(this.pnlButtons, gridBagConstraint2);
			this.pnlButtons.Location = new System.Drawing.Point(0, 507);
			this.pnlButtons.Name = "pnlButtons";
			this.lmDialog.SetPreferredSize(this.pnlButtons, new System.Drawing.Size(240, 45));
			this.pnlButtons.Size = new System.Drawing.Size(884, 45);
			this.pnlButtons.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(691, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(87, 27);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "&Ok";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(784, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 27);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "&Cancel";
			// 
			// ugbEdit
			// 
			this.ugbEdit.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoftCompact;
			this.ugbEdit.Controls.Add(this.pnlEdit);
			gridBagConstraint1.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint1.OriginX = 0;
			gridBagConstraint1.OriginY = 0;
			gridBagConstraint1.WeightX = 1F;
			this.lmDialog.SetGridBagConstraint(this.ugbEdit, gridBagConstraint1);
			appearance3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			appearance3.BackColor2 = System.Drawing.Color.Blue;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.ForeColor = System.Drawing.Color.White;
			this.ugbEdit.HeaderAppearance = appearance3;
			this.ugbEdit.Location = new System.Drawing.Point(0, 0);
			this.ugbEdit.Name = "ugbEdit";
			this.lmDialog.SetPreferredSize(this.ugbEdit, new System.Drawing.Size(644, 150));
			this.ugbEdit.Size = new System.Drawing.Size(644, 150);
			this.ugbEdit.TabIndex = 0;
			this.ugbEdit.Text = "Select Image";
			// 
			// pnlEdit
			// 
			this.pnlEdit.AutoSize = true;
			this.pnlEdit.Controls.Add(this.ultraNumericEditorPercentage);
			this.pnlEdit.Controls.Add(this.ultraLabelPercentage);
			this.pnlEdit.Controls.Add(this.uneHeight);
			this.pnlEdit.Controls.Add(this.uneWidth);
			this.pnlEdit.Controls.Add(this.lblFloatStyle);
			this.pnlEdit.Controls.Add(this.uosFloatType);
			this.pnlEdit.Controls.Add(this.lblHeight);
			this.pnlEdit.Controls.Add(this.lblWidth);
			this.pnlEdit.Controls.Add(this.chkEmbedInXML);
			this.pnlEdit.Controls.Add(this._pnlEdit_Toolbars_Dock_Area_Left);
			this.pnlEdit.Controls.Add(this._pnlEdit_Toolbars_Dock_Area_Right);
			this.pnlEdit.Controls.Add(this._pnlEdit_Toolbars_Dock_Area_Top);
			this.pnlEdit.Controls.Add(this._pnlEdit_Toolbars_Dock_Area_Bottom);
			this.pnlEdit.Controls.Add(this.txtURL);
			this.pnlEdit.Controls.Add(this.txtToolTipText);
			this.pnlEdit.Controls.Add(this.lblURL);
			this.pnlEdit.Controls.Add(this.lblToolTipText);
			this.pnlEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlEdit.Location = new System.Drawing.Point(1, 17);
			this.pnlEdit.Name = "pnlEdit";
			this.pnlEdit.Size = new System.Drawing.Size(642, 132);
			this.pnlEdit.TabIndex = 0;
			// 
			// ultraNumericEditorPercentage
			// 
			this.ultraNumericEditorPercentage.Location = new System.Drawing.Point(294, 80);
            this.ultraNumericEditorPercentage.MaxValue = 500;
            this.ultraNumericEditorPercentage.MinValue = 10;
			this.ultraNumericEditorPercentage.Name = "ultraNumericEditorPercentage";
			this.ultraNumericEditorPercentage.PromptChar = ' ';
			this.ultraNumericEditorPercentage.Size = new System.Drawing.Size(72, 22);
			this.ultraNumericEditorPercentage.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ultraNumericEditorPercentage.SpinIncrement = 5;
			this.ultraNumericEditorPercentage.TabIndex = 12;
            this.ultraNumericEditorPercentage.Value = 100;
			this.ultraNumericEditorPercentage.ValueChanged += new System.EventHandler(this.ultraNumericEditorPercentage_ValueChanged);
			// 
			// ultraLabelPercentage
			// 
			this.ultraLabelPercentage.AutoSize = true;
			this.ultraLabelPercentage.Location = new System.Drawing.Point(224, 84);
			this.ultraLabelPercentage.Name = "ultraLabelPercentage";
			this.ultraLabelPercentage.Size = new System.Drawing.Size(64, 15);
			this.ultraLabelPercentage.TabIndex = 11;
			this.ultraLabelPercentage.Text = "Percentage:";
			// 
			// uneHeight
			// 
			this.uneHeight.Location = new System.Drawing.Point(141, 104);
			this.uneHeight.Name = "uneHeight";
			this.uneHeight.Size = new System.Drawing.Size(72, 22);
			this.uneHeight.TabIndex = 10;
			this.uneHeight.ValueChanged += new System.EventHandler(this.uneHeight_ValueChanged);
			this.uneHeight.Leave += new EventHandler(uneHeight_Leave);
			// 
			// uneWidth
			// 
			this.uneWidth.Location = new System.Drawing.Point(141, 80);
			this.uneWidth.Name = "uneWidth";
			this.uneWidth.Size = new System.Drawing.Size(72, 22);
			this.uneWidth.TabIndex = 8;
			this.uneWidth.ValueChanged += new System.EventHandler(this.uneWidth_ValueChanged);
			this.uneWidth.Leave += new EventHandler(uneWidth_Leave);
			// 
			// lblFloatStyle
			// 
            this.lblFloatStyle.Location = new System.Drawing.Point(8, 55);
			this.lblFloatStyle.Name = "lblFloatStyle";
			this.lblFloatStyle.Size = new System.Drawing.Size(112, 23);
			this.lblFloatStyle.TabIndex = 4;
			this.lblFloatStyle.Text = "Image display style:";
			// 
			// uosFloatType
			// 
			this.uosFloatType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.uosFloatType.CheckedIndex = 0;
			valueListItem1.DataValue = "inline";
			valueListItem1.DisplayText = "Inline with text";
			valueListItem1.Tag = "FormattedLinkLabelEditor_ImageDialog_Option_InlineWithText";
			valueListItem2.DataValue = "left";
			valueListItem2.DisplayText = "Float Left";
			valueListItem2.Tag = "FormattedLinkLabelEditor_ImageDialog_Option_FloatLeft";
			valueListItem3.DataValue = "right";
			valueListItem3.DisplayText = "Float Right";
			valueListItem3.Tag = "FormattedLinkLabelEditor_ImageDialog_Option_FloatRight";
			this.uosFloatType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
																					  valueListItem1,
																					  valueListItem2,
																					  valueListItem3});
			this.uosFloatType.ItemSpacingHorizontal = 10;
			this.uosFloatType.Location = new System.Drawing.Point(141, 55);
			this.uosFloatType.Name = "uosFloatType";
			this.uosFloatType.Size = new System.Drawing.Size(312, 23);
			this.uosFloatType.TabIndex = 5;
			this.uosFloatType.Text = "Inline with text";
			this.uosFloatType.ValueChanged += new System.EventHandler(this.uosFloatType_ValueChanged);
			// 
			// lblHeight
			// 
			this.lblHeight.AutoSize = true;
			this.lblHeight.Location = new System.Drawing.Point(94, 108);
			this.lblHeight.Name = "lblHeight";
			this.lblHeight.Size = new System.Drawing.Size(41, 15);
			this.lblHeight.TabIndex = 9;
			this.lblHeight.Text = "Height:";
			// 
			// lblWidth
			// 
			this.lblWidth.AutoSize = true;
			this.lblWidth.Location = new System.Drawing.Point(94, 84);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(37, 15);
			this.lblWidth.TabIndex = 7;
			this.lblWidth.Text = "Width:";
			// 
			// chkEmbedInXML
			// 
            this.chkEmbedInXML.Location = new System.Drawing.Point(8, 68);
			this.chkEmbedInXML.Name = "chkEmbedInXML";
            this.chkEmbedInXML.Size = new System.Drawing.Size(424, 20);
			this.chkEmbedInXML.TabIndex = 6;
            this.chkEmbedInXML.Text = "Embed Image Data in XML";
            this.chkEmbedInXML.Visible = false;
			this.chkEmbedInXML.CheckedChanged += new System.EventHandler(this.chkEmbedInXML_CheckedChanged);
			// 
			// _pnlEdit_Toolbars_Dock_Area_Left
			// 
			this._pnlEdit_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlEdit_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._pnlEdit_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._pnlEdit_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlEdit_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._pnlEdit_Toolbars_Dock_Area_Left.Name = "_pnlEdit_Toolbars_Dock_Area_Left";
			this._pnlEdit_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 132);
			// 
			// _pnlEdit_Toolbars_Dock_Area_Right
			// 
			this._pnlEdit_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlEdit_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._pnlEdit_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._pnlEdit_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlEdit_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(642, 0);
			this._pnlEdit_Toolbars_Dock_Area_Right.Name = "_pnlEdit_Toolbars_Dock_Area_Right";
			this._pnlEdit_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 132);
			// 
			// _pnlEdit_Toolbars_Dock_Area_Top
			// 
			this._pnlEdit_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlEdit_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._pnlEdit_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._pnlEdit_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlEdit_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._pnlEdit_Toolbars_Dock_Area_Top.Name = "_pnlEdit_Toolbars_Dock_Area_Top";
			this._pnlEdit_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(642, 0);
			// 
			// _pnlEdit_Toolbars_Dock_Area_Bottom
			// 
			this._pnlEdit_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlEdit_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._pnlEdit_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._pnlEdit_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlEdit_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 132);
			this._pnlEdit_Toolbars_Dock_Area_Bottom.Name = "_pnlEdit_Toolbars_Dock_Area_Bottom";
			this._pnlEdit_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(642, 0);
			// 
			// txtURL
			// 
			this.txtURL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			editorButton1.Text = "...";
			this.txtURL.ButtonsRight.Add(editorButton1);
			this.txtURL.Location = new System.Drawing.Point(141, 4);
			this.txtURL.Name = "txtURL";
			this.txtURL.Size = new System.Drawing.Size(485, 22);
			this.txtURL.TabIndex = 1;
			this.txtURL.ValueChanged += new System.EventHandler(this.txtURL_ValueChanged);
			this.txtURL.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtURL_EditorButtonClick);
			// 
			// txtToolTipText
			// 
			this.txtToolTipText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtToolTipText.Location = new System.Drawing.Point(141, 28);
			this.txtToolTipText.Name = "txtToolTipText";
			this.txtToolTipText.Size = new System.Drawing.Size(485, 22);
			this.txtToolTipText.TabIndex = 3;
			this.txtToolTipText.ValueChanged += new System.EventHandler(this.txtToolTipText_ValueChanged);
			// 
			// lblURL
			// 
			appearance22.TextVAlignAsString = "Middle";
			this.lblURL.Appearance = appearance22;
			this.lblURL.AutoSize = true;
			this.lblURL.Location = new System.Drawing.Point(8, 9);
			this.lblURL.Name = "lblURL";
			this.lblURL.Size = new System.Drawing.Size(128, 15);
			this.lblURL.TabIndex = 0;
			this.lblURL.Text = "Image source (URL/file):";
			// 
			// lblToolTipText
			// 
			appearance23.TextVAlignAsString = "Middle";
			this.lblToolTipText.Appearance = appearance23;
			this.lblToolTipText.AutoSize = true;
			this.lblToolTipText.Location = new System.Drawing.Point(8, 32);
			this.lblToolTipText.Name = "lblToolTipText";
			this.lblToolTipText.Size = new System.Drawing.Size(64, 15);
			this.lblToolTipText.TabIndex = 2;
			this.lblToolTipText.Text = "Description:";
			// 
			// ugbPreview
			// 
			this.ugbPreview.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoftCompact;
			this.ugbPreview.Controls.Add(this.lblPreview);
			gridBagConstraint3.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint3.OriginX = 0;
			gridBagConstraint3.OriginY = 1;
			gridBagConstraint3.WeightX = 1F;
			gridBagConstraint3.WeightY = 1F;
			this.lmDialog.SetGridBagConstraint(this.ugbPreview, gridBagConstraint3);
			appearance1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			appearance1.BackColor2 = System.Drawing.Color.Blue;
			appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.ForeColor = System.Drawing.Color.White;
			this.ugbPreview.HeaderAppearance = appearance1;
			this.ugbPreview.Location = new System.Drawing.Point(0, 150);
			this.ugbPreview.Name = "ugbPreview";
			this.lmDialog.SetPreferredSize(this.ugbPreview, new System.Drawing.Size(644, 357));
			this.ugbPreview.Size = new System.Drawing.Size(644, 357);
			this.ugbPreview.TabIndex = 1;
			this.ugbPreview.Text = "Preview";
			// 
			// lblPreview
			// 
			this.lblPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPreview.Location = new System.Drawing.Point(1, 17);
			this.lblPreview.Name = "lblPreview";
			this.lblPreview.ScrollBarDisplayStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Never;
			this.lblPreview.Size = new System.Drawing.Size(642, 339);
			this.lblPreview.TabIndex = 0;
			this.lblPreview.TabStop = true;
			this.lblPreview.Value = "";
			// 
			// ultraToolTipManager1
			// 
			this.ultraToolTipManager1.ContainingControl = this;
			// 
			// lmDialog
			// 
			this.lmDialog.ContainerControl = this;
			this.lmDialog.ExpandToFitHeight = true;
			this.lmDialog.ExpandToFitWidth = true;
			// 
			// ugbAdvancedSettings
			// 
			this.ugbAdvancedSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoftCompact;
			this.ugbAdvancedSettings.Controls.Add(this.pgStyleInfo);
			gridBagConstraint4.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint4.OriginX = 1;
			gridBagConstraint4.OriginY = 0;
			gridBagConstraint4.SpanY = 2;
			this.lmDialog.SetGridBagConstraint(this.ugbAdvancedSettings, gridBagConstraint4);
			appearance2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			appearance2.BackColor2 = System.Drawing.Color.Blue;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.ForeColor = System.Drawing.Color.White;
			this.ugbAdvancedSettings.HeaderAppearance = appearance2;
			this.ugbAdvancedSettings.Location = new System.Drawing.Point(644, 0);
			this.ugbAdvancedSettings.Name = "ugbAdvancedSettings";
			this.lmDialog.SetPreferredSize(this.ugbAdvancedSettings, new System.Drawing.Size(240, 507));
			this.ugbAdvancedSettings.Size = new System.Drawing.Size(240, 507);
			this.ugbAdvancedSettings.TabIndex = 3;
			this.ugbAdvancedSettings.Text = "Advanced Settings";
			// 
			// pgStyleInfo
			// 
			this.pgStyleInfo.CommandsBackColor = System.Drawing.SystemColors.Window;
			this.pgStyleInfo.CommandsForeColor = System.Drawing.SystemColors.WindowText;
			this.pgStyleInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pgStyleInfo.HelpVisible = false;
			this.pgStyleInfo.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.pgStyleInfo.Location = new System.Drawing.Point(1, 17);
			this.pgStyleInfo.Name = "pgStyleInfo";
			this.pgStyleInfo.Size = new System.Drawing.Size(238, 489);
			this.pgStyleInfo.TabIndex = 0;
			this.pgStyleInfo.ToolbarVisible = false;
			this.pgStyleInfo.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pgStyleInfo_PropertyValueChanged);
			// 
			// ImageDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(884, 552);
			this.Controls.Add(this.ugbAdvancedSettings);
			this.Controls.Add(this.ugbPreview);
			this.Controls.Add(this.ugbEdit);
			this.Controls.Add(this.pnlButtons);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.MinimizeBox = false;
			this.Name = "ImageDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Insert Image";
			this.Closing += new CancelEventHandler(this.ImageDialog_Closing);
			this.Load += new System.EventHandler(this.ImageDialog_Load);
			this.pnlButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugbEdit)).EndInit();
			this.ugbEdit.ResumeLayout(false);
            this.ugbEdit.PerformLayout();
			this.pnlEdit.ResumeLayout(false);
			this.pnlEdit.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPercentage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uosFloatType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkEmbedInXML)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtURL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtToolTipText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbPreview)).EndInit();
			this.ugbPreview.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lmDialog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbAdvancedSettings)).EndInit();
			this.ugbAdvancedSettings.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion // Infragistics Windows Form Designer generated code

		#region Private Methods

		/// <summary>
		/// Sizes the client area to the layout manager's preferred size. Before the form is visible
		/// and created, it only sets needsToPack so the Load handler can do it later.
		/// </summary>
		private void Pack()
		{
			if ( !this.Visible || !this.Created)
			{
				this.needsToPack = true;
				return;
			}

			this.lmDialog.PerformLayout( true );
			this.ClientSize = this.lmDialog.PreferredSize;
			this.needsToPack = false;
		}

		#endregion //Private Methods

		#region ISupportDialog Interface

		/// <summary>
		/// Reads the optional keys source_editor, preview_visible, advanced_settings_visible, url,
		/// image, embedded, style and tooltip_text. Missing keys or keys of the wrong type leave
		/// defaults. The source editor is applied first so the preview label is set up before
		/// Initialize renders the tag. The previous initializing value is restored afterwards, not
		/// simply cleared.
		/// </summary>
		void Infragistics.Win.FormattedLinkLabel.ISupportDialog.Initialize(Hashtable settings, EventHandler applyCallback)
		{
			bool saveInitializing = this.initializing;
			this.initializing = true;
			try
			{
                // NOTE: This dialog doesn't do anything with the applyCallback.

				FormattedLinkEditor sourceEditor = settings["source_editor"] as FormattedLinkEditor;
				if (sourceEditor != null)
					this.InitializeWithSourceEditor(sourceEditor);

				if (settings["preview_visible"] is bool)
				{
					this.ugbPreview.Visible = (bool)settings["preview_visible"];
				}

				if (settings["advanced_settings_visible"] is bool)
				{
					this.ugbAdvancedSettings.Visible = (bool)settings["advanced_settings_visible"];
				}

				string url = settings["url"] as string;
				System.Drawing.Image img = settings["image"] as System.Drawing.Image;
				// Embedded is true only when the value is a boxed bool that is true.
				bool embedded = (settings["embedded"] is bool && (bool)settings["embedded"]);
				StyleInfo styleInfo = settings["style"] as StyleInfo;
				string toolTipText = settings["tooltip_text"] as string;

				this.Initialize( url, embedded, img, toolTipText, styleInfo );

				this.Pack();
			}
			finally
			{
				this.initializing = saveInitializing;
			}
		}

		/// <summary>
		/// Builds a fresh Hashtable on each read. The image_tag entry is null when the source is
		/// invalid, which happens with embedding on and no image, or with embedding off and an
		/// empty URL.
		/// </summary>
		Hashtable Infragistics.Win.FormattedLinkLabel.ISupportDialog.Result
		{
			get
			{
				// The things we should know already
				Hashtable ht = new Hashtable
				{
					{ "modified", this.modified },
					{ "url", this.txtURL.Text },
					{ "image", lastImg },
					{ "tooltip_text", this.txtToolTipText.Text },
					{ "embedded", this.chkEmbedInXML.Checked },
					{ "style", styleInfo },
					{ "image_tag", this.CreateImgTag() },
				};
				
				return ht;
			}
		}

		#region InitializeUI

		/// <summary>
		/// Replaces the designer texts with localized strings, then copies those texts into the
		/// accessible names, so the localization must come first.
		/// </summary>
		private void InitializeUI()
		{
			// Infragistics behavior. Gradient all caption areas.
			Infragistics.Win.Design.DesignerUtilities.ApplyOffice2003Gradient(this.ugbEdit.HeaderAppearance);
			Infragistics.Win.Design.DesignerUtilities.ApplyOffice2003Gradient(this.ugbPreview.HeaderAppearance);
			Infragistics.Win.Design.DesignerUtilities.ApplyOffice2003Gradient(this.ugbAdvancedSettings.HeaderAppearance);

            this.Text = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_Dialog_Title");
			this.ugbEdit.Text = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_GroupHeader_Edit");
			this.ugbPreview.Text = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_GroupHeader_Preview");
			this.chkEmbedInXML.Text = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_EmbedInXML");
            this.lblFloatStyle.Text = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_FloatStyle");

            this.ugbAdvancedSettings.Text = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_AdvancedSettings");

			// Infragistics behavior
			foreach (ValueListItem item in this.uosFloatType.ValueList.ValueListItems)
			{
				// Each float option keeps its resource key in Tag. Only non-empty string tags are
				// looked up; other items keep their designer text.
				if (item.Tag is string && ((string)item.Tag).Length > 0)
                    item.DisplayText = Infragistics.Shared.SR.GetString((string)item.Tag);
			}

			this.btnOK.Text = Infragistics.Shared.SR.GetString("Button_OK");
			this.btnCancel.Text = Infragistics.Shared.SR.GetString("Button_Cancel");

			#region Accessibility

			this.AccessibleName = this.Text;
			this.AccessibleDescription = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_Dialog_AccessibleDescription");

			this.ugbEdit.AccessibleName = this.ugbEdit.Text;
			this.ugbEdit.AccessibleDescription = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_GroupHeader_Edit_AccessibleDescription");

			this.ugbPreview.AccessibleName = this.ugbPreview.Text;
			this.ugbPreview.AccessibleDescription = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_GroupHeader_Preview_AccessibleDescription");

			this.txtURL.AccessibleName = this.lblURL.Text;
			this.txtURL.AccessibleDescription = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_Image_Source_AccessibleDescription");

			this.txtToolTipText.AccessibleName = this.lblToolTipText.Text;
			this.txtToolTipText.AccessibleDescription = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_ToolTipText_AccessibleDescription");

			this.chkEmbedInXML.AccessibleName = this.chkEmbedInXML.Text;
			this.chkEmbedInXML.AccessibleDescription = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_EmbedInXML_AccessibleDescription");

			this.uneWidth.AccessibleName = this.lblWidth.Text;
			this.uneWidth.AccessibleDescription = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_Width_AccessibleDescription");

			this.uneHeight.AccessibleName = this.lblHeight.Text;
			this.uneHeight.AccessibleDescription = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_Height_AccessibleDescription");

			this.btnOK.AccessibleName = this.btnOK.Text;

			this.btnCancel.AccessibleName = this.btnCancel.Text;

			#endregion Accessibility

            #region Infragistics behavior: UltraToolTipManager

			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo tooltipInfo;
			tooltipInfo = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo();
            tooltipInfo.ToolTipTextFormatted = Infragistics.Shared.SR.GetString("ToolTipTextBox_ToolTip");
			this.ultraToolTipManager1.SetUltraToolTip(this.txtToolTipText, tooltipInfo);

			tooltipInfo = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo();
			tooltipInfo.ToolTipTextFormatted = Infragistics.Shared.SR.GetString("EmbedInXMLCheckbox_ToolTip");
			this.ultraToolTipManager1.SetUltraToolTip(this.chkEmbedInXML, tooltipInfo);

			tooltipInfo = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo();
			tooltipInfo.ToolTipTextFormatted = Infragistics.Shared.SR.GetString("URLLabel_ToolTip");
			this.ultraToolTipManager1.SetUltraToolTip(this.lblURL, tooltipInfo);

			tooltipInfo = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo();
			tooltipInfo.ToolTipTextFormatted = Infragistics.Shared.SR.GetString("URLTextBox_ToolTip");
			this.ultraToolTipManager1.SetUltraToolTip(this.txtURL, tooltipInfo);

			tooltipInfo = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo();
            tooltipInfo.ToolTipTextFormatted = Infragistics.Shared.SR.GetString("ToolTipLabel_ToolTip");
			this.ultraToolTipManager1.SetUltraToolTip(this.lblToolTipText, tooltipInfo);

            #endregion Infragistics behavior: UltraToolTipManager
		}

		#endregion //InitializeUI

		/// <summary>
		/// Stores the editor whose EditInfo CreateImgTag uses to encode embedded image data, and
		/// sets up the preview label from that editor.
		/// </summary>
		internal void InitializeWithSourceEditor(FormattedLinkEditor linkEditor)
		{			
			this.editorBeingEdited = linkEditor;
			Infragistics.Win.Design.DesignerUtilities.InitializePreviewLabel(
				this.lblPreview, 
				linkEditor);
		}

		private void Initialize()
		{
			// Puts the dialog in an empty state at construction, with no URL, no image and a
			// default StyleInfo.
			this.Initialize(null, false, null, null, null);
		}

		/// <summary>
		/// Loads all controls while initializing is true, so none of the change handlers fire their
		/// logic. A null style is replaced by a new StyleInfo, because CreateImgTag calls
		/// styleInfo.ToString with no null check.
		/// </summary>
		internal void Initialize(string url, bool embedded, System.Drawing.Image img, string tooltip, StyleInfo styleInfo)
		{
			bool saveInitializing = this.initializing;
			this.initializing = true;
			try
			{
				if (styleInfo == null)
					styleInfo = new StyleInfo();

				this.lastImg = img;
				this.lastImgURL = url;
				// The image passed in belongs to the caller, so it is marked as not owned.
				this.needToDisposeLastImage = false;
				this.txtURL.Text = url;
				this.chkEmbedInXML.Checked = embedded;
				this.txtToolTipText.Text = tooltip;
				this.styleInfo = styleInfo;
				this.pgStyleInfo.SelectedObject = styleInfo;
				this.modified = false;

				this.SyncStyleToControls();

				this.UpdatePreview();
			}
			finally
			{
				this.initializing = saveInitializing;
			}
		}

		/// <summary>
		/// Pushes the width, height and float type from styleInfo into the controls. Both Auto and
		/// Inline show as "inline"; any other FloatType value leaves the option set unchanged.
		/// </summary>
		private void SyncStyleToControls()
		{
			if (this.styleInfo != null)
			{
				this.uneWidth.Value = styleInfo.Width;
				this.uneHeight.Value = styleInfo.Height;
				switch (styleInfo.FloatType)
				{
					case FloatType.Auto:
					case FloatType.Inline:
                        this.uosFloatType.Value = "inline";
						break;
					case FloatType.Left:
                        this.uosFloatType.Value = "left";
						break;
					case FloatType.Right:
                        this.uosFloatType.Value = "right";
						break;
				}
			}
		}

		/// <summary>
		/// Combines a relative URL with the base URL. File URIs come back as local paths. For
		/// example, base C:\Images\ with a.png gives C:\Images\a.png. If there is no base, or Uri
		/// throws, the URL is returned unchanged.
		/// </summary>
		private string ResolveURL(string url)
		{
			string baseURL = this.BaseURLResolved;
			if (baseURL != null && baseURL.Length > 0)
			{
				try
				{
					System.Uri uri = new System.Uri(new System.Uri(baseURL), url);
					if (uri.IsFile)
						return uri.LocalPath;
					else
						return uri.ToString();
				}
				catch { }
			}

			return url;
		}

		/// <summary>
		/// Marks the dialog modified even if the image fails to load. On failure, the previous
		/// image, size fields and preview are all kept.
		/// </summary>
		internal void ProcessURLChanged()
		{
			// No need if we're initializing...
			if (this.initializing)
				return;

			this.modified = true;

			string url = this.txtURL.Text;

			System.Drawing.Image img = null;
			if (url != null && url.Length > 0)
			{
				System.Exception e;
				img = ParsedFormattedTextValue.ImageFromURI(ResolveURL(url), out e);
			}

			if (img != null)
			{
				this.lastImgURL = null;
				// The old image is disposed only if this dialog loaded it. The newly loaded image
				// is then owned here.
				if (this.lastImg != null)
				{
					if (this.needToDisposeLastImage)
						this.lastImg.Dispose();

					this.lastImg = null;
				}

				this.lastImg = img;
				this.lastImgURL = url;

				this.needToDisposeLastImage = true;


				// Fills the size boxes with the image's pixel size.
				this.uneWidth.Value = img.Size.Width;
				this.uneHeight.Value = img.Size.Height;
				this.UpdatePreview();
			}
		}

		private void UpdatePreview()
		{
			// When the source is invalid, the tag is null and the preview receives null.
			this.lblPreview.Value = this.CreateImgTag();
		}

		private string EscapeXMLValue(string val)
		{
			return val;
		}

		private string EscapeURL(string url)
		{
			return url;
		}

		private string CreateImgTag()
		{
			System.Exception e;
			return this.CreateImgTag(out e);
		}

		/// <summary>
		/// Returns the tag, or null with error set. When embedding is on and an editor with
		/// EditInfo is present, the encoded image goes into a data attribute before src. Otherwise
		/// only src is written. A title is added only for non-empty description text, and a style
		/// only when styleInfo.ToString is non-empty. For example, URL a.png with description Logo
		/// and an empty style gives an img tag with just src and title.
		/// </summary>
		private string CreateImgTag(out System.Exception error)
		{
			error = null;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			string url = this.txtURL.Text;
			bool embedImage = this.chkEmbedInXML.Checked;

			// Embedding needs an image; without embedding, a non-empty URL is needed instead.
			if (embedImage ? null == lastImg : (url == null || url.Length == 0) )
			{
				error = new System.Exception(Infragistics.Shared.SR.GetString("LE_InvalidImageSource"));
				return null;
			}

			if (embedImage && this.editorBeingEdited != null && this.editorBeingEdited.EditInfo != null)
			{
				System.Drawing.Image img = this.lastImg;
				try
				{
					sb.Append( String.Format("data=\"{0}\"", this.editorBeingEdited.EditInfo.EncodeImage(img)));
				}
				catch (Exception ex)
				{
					// An encoding failure is passed back to the caller rather than thrown.
					error = ex;
					return null;
				}
				sb.Append( String.Format(" src=\"{0}\"", this.EscapeURL(url)) );
			}
			else
				sb.Append( String.Format(" src=\"{0}\"", this.EscapeURL(url)) );

			string toolTipText = this.txtToolTipText.Text;
			if (toolTipText != null && toolTipText.Length > 0)
				sb.Append( String.Format(" title=\"{0}\"", this.EscapeXMLValue(toolTipText)));

			string styleString = this.styleInfo.ToString();
			if (styleString.Length > 0)
				sb.Append( String.Format(" style=\"{0}\"", styleString));

			return String.Format("<img {0}/>", sb.ToString());
		}

		#endregion //ISupportDialog Interface

		#region EventHandlers

		/// <summary>
		/// Maps the chosen option back to styleInfo. "left" and "right" set those values, and
		/// anything else, including "inline" or no value, sets Auto. The grid is refreshed so it
		/// shows the new FloatType.
		/// </summary>
		private void uosFloatType_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.initializing)
				return;
            
			if (this.styleInfo == null)
				return;

            switch ( this.uosFloatType.Value != null ? this.uosFloatType.Value.ToString() : null)
			{
				case "left":
					this.styleInfo.FloatType = FloatType.Left;
					break;
				case "right":
					this.styleInfo.FloatType = FloatType.Right;
					break;
				default:
					this.styleInfo.FloatType = FloatType.Auto;
					break;
			}

			this.modified = true;
			this.pgStyleInfo.Refresh();
			this.UpdatePreview();
		}

		/// <summary>
		/// Copies grid edits back into the width, height and float controls, so both views show the
		/// same StyleInfo.
		/// </summary>
		private void pgStyleInfo_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			if (this.initializing)
				return;

			this.modified = true;
			this.SyncStyleToControls();
			this.UpdatePreview();
		}

		private void txtURL_ValueChanged(object sender, System.EventArgs e)
		{
			this.ProcessURLChanged();
		}

		/// <summary>
		/// Prefers the static FormattedLinkEditor.BaseURLDefault and falls back to the preview
		/// label's BaseURL. An exception here yields null.
		/// </summary>
		private string BaseURLResolved
		{
			get
			{
				try
				{
					string s = FormattedLinkEditor.BaseURLDefault;
					if (s == null || s.Length == 0)
					{
						if (this.lblPreview != null)
							s = this.lblPreview.BaseURL;
					}

					return s;
				}
				catch
				{
				}

				return null;
			}
		}

		/// <summary>
		/// Reuses the stored file dialog when there is one. Otherwise it creates, configures and
		/// stores a new one, and sets its start folder only when the base URL is a file URI.
		/// </summary>
		private void txtURL_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			// Configure a OpenFileDialog appropriately
			OpenFileDialog ofd; 
			if (this.openFileDialog != null)
				ofd = this.openFileDialog;
			else
			{
				ofd = new OpenFileDialog();
				ofd.Multiselect = false;
				ofd.CheckFileExists = true;
				ofd.Title = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_ImageFileDialog_Caption");
				ofd.Filter = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_ImageFileDialog_Filter");
				
				this.openFileDialog = ofd;

				// Apply any last settings
				try
				{
					string baseURL = this.BaseURLResolved;
					if (baseURL != null && baseURL.Length > 0)
					{
						System.Uri uri = new System.Uri(baseURL);
						if (uri.IsFile)
							ofd.InitialDirectory = baseURL;
					}
				}
				// Just do our best effort
				catch
				{
				}

			}

            // Show the open file dialog.
            // NOTE: we have to show the dialog as a modal window so that
            // the user can't do anything stupid, like remove the 
            // editorButton from the control we're trying to set !.
			DialogResult dr = ofd.ShowDialog(this);

			// If the result was OK then set the property value with the name of the selected file,
			// Note we are simply passing back the path as received from the OpenFileDialog.
			// This path must be relative to the web application that will be using it. It is
			// not necessarily the path on the designer's system.
			if (System.Windows.Forms.DialogResult.OK == dr) 
			{
				string absURL = ofd.FileName;
				// A selected file under the base folder is written as a relative path; otherwise
				// the absolute path is used. Setting Value goes through txtURL_ValueChanged to
				// ProcessURLChanged, which resolves a relative path against the base again.
				string url = this.MakeRelative(absURL, this.BaseURLResolved);

				// We could make the path relative, if the file is inside the BaseURL - fine, otherwise
				// just use the absolute path.
				if (url == null)
					url = absURL;

				// Note, we set .Value so that the editor's ValueChanging, ValueChaning, and ValueChanged
				// events are raised.
				this.txtURL.Value = url;
			}
		}

		private string MakeRelative(string fileName, string baseURL)
		{
			if (baseURL != null && baseURL.Length > 0)
			{
				try
				{
					System.Uri subfolder = new System.Uri(fileName);
					System.Uri root = new System.Uri(baseURL);

					string s = root.MakeRelativeUri(subfolder).ToString();
					if (!s.StartsWith(".."))
						return s;
				}
				catch (System.Exception)
				{
				}
			}

			return null;
		}

		/// <summary>
		/// Builds imageTag on every close. An error is reported only when closing with OK.
		/// Answering OK in the message box cancels this close so the user can correct the input. In
		/// both answers, DialogResult is then set to Cancel.
		/// </summary>
		private void ImageDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			System.Exception ex;
			this.imageTag = this.CreateImgTag(out ex);

			// If there was an error with the info added to the XML, tell the user. We want to show the error here so that if the user clicks
			// on the Cancel button, he's not bothered with a useless message box.
			if (ex != null && DialogResult.OK == this.DialogResult)
			{
                DialogResult result = Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show(this, ex.Message, "Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);

				if (DialogResult.OK == result)
				{
					e.Cancel = true;
				}

				this.DialogResult = DialogResult.Cancel;
			}

		}

        /// <summary>
        /// Empty text is skipped here and handled on Leave. Text that cannot be parsed is ignored,
        /// so typing part of a value does not throw, but the dialog is still marked modified and
        /// styleInfo keeps its old width.
        /// </summary>
        private void uneWidth_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.initializing)
				return;

			this.modified = true;

			try
			{
				if (this.uneWidth.Text.Length > 0)
				{
					styleInfo.Width = StyleInfo.DimensionInfo.Parse( this.uneWidth.Text );
					this.pgStyleInfo.Refresh();
					this.UpdatePreview();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same handling as the width handler, applied to the height.
		/// </summary>
		private void uneHeight_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.initializing)
				return;

			this.modified = true;

			try
			{
				if (this.uneHeight.Text.Length > 0)
				{
					styleInfo.Height = StyleInfo.DimensionInfo.Parse( this.uneHeight.Text );
					this.pgStyleInfo.Refresh();
					this.UpdatePreview();
				}
			}
			catch
			{
			}
		}

		private void txtToolTipText_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.initializing)
				return;

			this.modified = true;
			this.UpdatePreview();
		}

		/// <summary>
		/// Only sets the modified flag. The checkbox state is read directly when the tag is built.
		/// </summary>
		private void chkEmbedInXML_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.initializing)
				return;

			this.modified = true;
		}

		private void ImageDialog_Load(object sender, System.EventArgs e)
		{
			if (this.needsToPack)
				this.Pack();

            // Sets a fixed outer size of 900x590 after packing, which replaces the size that Pack
            // applied.
            this.Size = new Size( 900, 590 );
		}

		/// <summary>
		/// When the box is left empty, it shows the image's own pixel width, or stays empty with no
		/// image, and the style width becomes Auto.
		/// </summary>
		private void uneWidth_Leave(object sender, EventArgs e)
		{
			// If we're disposed since a control can call this when going through
			// it's dispose phase
			if (this.IsDisposed || this.Disposing)
				return;

			try
			{
				// if the width text doesn't contain any info then reset to the original size of the image
                if ((this.uneWidth.Text == null) || (this.uneWidth.Text.Length <= 0))
				{
					this.uneWidth.Text = lastImg != null ? this.lastImg.Size.Width.ToString() : string.Empty;

					// Assigned after the text, so this Auto value is the one left in styleInfo.
					styleInfo.Width = Infragistics.Win.FormattedLinkLabel.StyleInfo.DimensionInfo.Auto;

					this.UpdatePreview();
				}
			}
			catch
			{
			}
		}

		private void uneHeight_Leave(object sender, System.EventArgs e)
		{
			// If we're disposed since a control can call this when going through
			// it's dispose phase
			if (this.IsDisposed || this.Disposing)
				return;

			try
			{
				// if the height text doesn't contain any info then reset to the original size of the image
                if ((this.uneHeight.Text == null) || (this.uneHeight.Text.Length <= 0))
				{
					// With no image, the box stays empty while the style height still becomes
					// Auto.
					this.uneHeight.Text = lastImg != null ? this.lastImg.Size.Height.ToString() : string.Empty;

					styleInfo.Height = Infragistics.Win.FormattedLinkLabel.StyleInfo.DimensionInfo.Auto;

					this.UpdatePreview();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Scales the image's pixel size by the percentage, which the designer limits to 10 to 500
		/// in steps of 5. For example, 200x150 at 50 gives 100x75. Convert.ToInt32 rounds halves to
		/// even, so a width of 201 at 50 gives 100.5, which becomes 100.
		/// </summary>
		private void ultraNumericEditorPercentage_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.initializing)
				return;

			if (this.lastImg == null)
				return;

			try
			{
				// In the ValueChanged handler we parse
				// fields before the width and height values have been set
				// so we need to ignore the value changed events during initializing
				this.initializing = true;

				//Calculate and set the Width & Height text editors
				int newWidth = Convert.ToInt32(lastImg.Width * (Convert.ToInt32(this.ultraNumericEditorPercentage.Value)) / 100.00);
				int newHeight = Convert.ToInt32(lastImg.Height * (Convert.ToInt32(this.ultraNumericEditorPercentage.Value)) /100.00);

				this.uneWidth.Text = newWidth.ToString();
				this.uneHeight.Text = newHeight.ToString();

				//Apply the width & height text editor values to the PropertyGrid
				this.styleInfo.Width = new StyleInfo.DimensionInfo( newWidth, false );
				this.styleInfo.Height = new StyleInfo.DimensionInfo( newHeight, false );

				this.UpdatePreview();
			}
			finally
			{
				// Clears the flag outright rather than restoring a saved value.
				this.initializing = false;
			}
		}
		#endregion //EventHandlers

		#region ISupportDialog Members

		[System.Runtime.InteropServices.ComVisible(false)]
		System.Windows.Forms.DialogResult ISupportDialog.ShowDialog(IWin32Window owner)
        {
	        // Shows the form modally through the ordinary Form.ShowDialog.
	        return this.ShowDialog(owner);
		}

		#endregion
	}
}
