/*
 * A WinForms user control that shows twelve coloured swatch panels in a 4x3 grid. Clicking a
 * swatch moves the visible checkmark to that panel. It then resolves the panel's Tag to a file
 * beside the executable, stores and applies that file through ProgramSettings and the main form,
 * and raises ThemeSelected. On Load, the checkmark goes on the panel whose Tag matches the file
 * name of the stored theme path. InitializeComponent builds every panel with exactly one
 * PictureBox and wires both handlers, and both handlers rely on that layout.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
	/// <summary>
	/// Grid of theme swatches. Each panel's Tag holds a theme file name and its first PictureBox is
	/// its checkmark.
	/// </summary>
	public class ControlQuickAppearanceTheme : UserControl
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private Panel panelLightTeal;
        private Panel panelLightPurple;
        private Panel panelLightOrange;
        private Panel panelLightGreen;
        private Panel panelLightBlue;
        private Panel panelDarkTeal;
        private Panel panelDarkPurple;
        private Panel panelDarkOrange;
        private Panel panelDarkGreen;
        private Panel panelDarkBlue;
        private Panel panelDarkGray;
        private Panel panelLightGray;
        private PictureBox pictureBoxCheckmarkLightGray;
        private PictureBox pictureBoxCheckboxLightOrange;
        private PictureBox pictureBoxCheckboxDarkOrange;
        private PictureBox pictureBoxCheckboxDarkBlue;
        private PictureBox pictureBoxCheckboxLightBlue;
        private PictureBox pictureBoxCheckboxLightTeal;
        private PictureBox pictureBoxCheckboxDarkTeal;
        private PictureBox pictureBoxCheckboxDarkGreen;
        private PictureBox pictureBoxCheckboxLightGreen;
        private PictureBox pictureBoxCheckboxLightPurple;
        private PictureBox pictureBoxCheckboxDarkPurple;
        private PictureBox pictureBoxCheckBoxDarkGray;

        public ControlQuickAppearanceTheme()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Click is wired only on the panels, so a click that lands on a checkmark image does not
        /// reach this handler. Any exception from the cast, a null Tag or theme loading is shown
        /// through ErrorHandler rather than propagated.
        /// </summary>
        private void panel_Click(object sender, EventArgs e)
        {
            try
            {
                Panel p = (Panel)sender;
                // Every child of tableLayoutPanel is cast to Panel, so adding any other control
                // type here throws.
                foreach (Panel panel in this.tableLayoutPanel.Controls)
                {
                    // Skip the clicked panel, so every other swatch loses its checkmark.
                    if (p == panel)
                        continue;
                    foreach (Control control in panel.Controls)
                    {
                        // Only the first PictureBox in a panel counts as its checkmark.
                        if (control != null && control is PictureBox)
                        {
                            control.Visible = false;
                            break;
                        }
                    }
                }
                // The new checkmark is shown before LoadAppearanceTheme runs, so it stays moved
                // even if loading later throws.
                foreach (Control control in p.Controls)
                {
                    if (control != null && control is PictureBox)
                    {
                        control.Visible = true;
                        break;
                    }
                }
                this.LoadAppearanceTheme(p);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        /// <summary>
        /// The Tag must be non-null; otherwise ToString throws, and the caller's catch reports it.
        /// </summary>
        private void LoadAppearanceTheme(Panel panel)
        {
            // The theme file is looked up in the executable's folder, e.g. "C:\App\x.exe" plus Tag
            // gives "C:\App\" + Tag.
            FileInfo fileInfo = new FileInfo(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), panel.Tag.ToString()));
            // If the file is missing, nothing is saved or applied, but the checkmark has already
            // moved and ThemeSelected still fires.
            if (fileInfo.Exists)
            {
                // The full path is stored before the main form applies it, so the setting keeps
                // the new path even if applying throws.
                ProgramSettings.ThemeFile = fileInfo.FullName;
                Utilities.MainForm.LoadAppearanceTheme(fileInfo.FullName);
            }
            if (this.ThemeSelected == null)
                return;
            // Listeners get null EventArgs.
            this.ThemeSelected(this, null);
        }
        /// <summary>
        /// Only the checkmark is updated here; the stored theme is not reapplied. A null ThemeFile
        /// makes GetFileName return null, so Equals is false for every panel.
        /// </summary>
        private void ControlQuickAppearanceTheme_Load(object sender, EventArgs e)
        {
            // Only the file name is compared; a bare name is used as it is.
            string name = Path.GetFileName(ProgramSettings.ThemeFile);
            foreach (Panel panel in tableLayoutPanel.Controls)
            {
                foreach (Control control in panel.Controls)
                {
                    if (null != control && control is PictureBox)
                    {
                        // Case-insensitive, so only the file name must match. If no Tag matches,
                        // no checkmark shows.
                        control.Visible = panel.Tag.ToString().Equals(name, StringComparison.CurrentCultureIgnoreCase);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Raised once per swatch click, with this control as sender.
        /// </summary>
        public event EventHandler ThemeSelected;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Swatch panels are added to tableLayoutPanel.Controls in the order of the Add calls, not
        /// in grid order, and the click and load loops follow that order. Dark swatches get the
        /// white checkmark image and light ones the black.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel = new TableLayoutPanel();
            panelLightOrange = new Panel();
            panelDarkOrange = new Panel();
            panelDarkBlue = new Panel();
            panelLightBlue = new Panel();
            panelLightTeal = new Panel();
            panelDarkTeal = new Panel();
            panelDarkGreen = new Panel();
            panelLightGreen = new Panel();
            panelLightPurple = new Panel();
            panelDarkPurple = new Panel();
            panelLightGray = new Panel();
            pictureBoxCheckmarkLightGray = new PictureBox();
            panelDarkGray = new Panel();
            pictureBoxCheckBoxDarkGray = new PictureBox();
            pictureBoxCheckboxDarkOrange = new PictureBox();
            pictureBoxCheckboxDarkGreen = new PictureBox();
            pictureBoxCheckboxDarkBlue = new PictureBox();
            pictureBoxCheckboxDarkTeal = new PictureBox();
            pictureBoxCheckboxDarkPurple = new PictureBox();
            pictureBoxCheckboxLightOrange = new PictureBox();
            pictureBoxCheckboxLightGreen = new PictureBox();
            pictureBoxCheckboxLightBlue = new PictureBox();
            pictureBoxCheckboxLightTeal = new PictureBox();
            pictureBoxCheckboxLightPurple = new PictureBox();
            tableLayoutPanel.SuspendLayout();
            panelLightOrange.SuspendLayout();
            panelDarkOrange.SuspendLayout();
            panelDarkBlue.SuspendLayout();
            panelLightBlue.SuspendLayout();
            panelLightTeal.SuspendLayout();
            panelDarkTeal.SuspendLayout();
            panelDarkGreen.SuspendLayout();
            panelLightGreen.SuspendLayout();
            panelLightPurple.SuspendLayout();
            panelDarkPurple.SuspendLayout();
            panelLightGray.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckmarkLightGray).BeginInit();
            panelDarkGray.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckBoxDarkGray).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckboxDarkOrange).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckboxDarkGreen).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckboxDarkBlue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckboxDarkTeal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckboxDarkPurple).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckboxLightOrange).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckboxLightGreen).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckboxLightBlue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckboxLightTeal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckboxLightPurple).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.ColumnCount = 4;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel.Controls.Add(panelLightOrange, 1, 1);
            tableLayoutPanel.Controls.Add(panelDarkOrange, 0, 1);
            tableLayoutPanel.Controls.Add(panelDarkBlue, 2, 0);
            tableLayoutPanel.Controls.Add(panelLightBlue, 3, 0);
            tableLayoutPanel.Controls.Add(panelLightTeal, 3, 1);
            tableLayoutPanel.Controls.Add(panelDarkTeal, 2, 1);
            tableLayoutPanel.Controls.Add(panelDarkGreen, 0, 2);
            tableLayoutPanel.Controls.Add(panelLightGreen, 1, 2);
            tableLayoutPanel.Controls.Add(panelLightPurple, 3, 2);
            tableLayoutPanel.Controls.Add(panelDarkPurple, 2, 2);
            tableLayoutPanel.Controls.Add(panelLightGray, 1, 0);
            tableLayoutPanel.Controls.Add(panelDarkGray, 0, 0);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 3;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel.Size = new System.Drawing.Size(364, 293);
            tableLayoutPanel.TabIndex = 11;
            // 
            // panelLightOrange
            // 
            panelLightOrange.BackColor = System.Drawing.Color.FromArgb(255, 235, 209);
            panelLightOrange.BorderStyle = BorderStyle.FixedSingle;
            panelLightOrange.Controls.Add(pictureBoxCheckboxLightOrange);
            panelLightOrange.Dock = DockStyle.Fill;
            panelLightOrange.Location = new System.Drawing.Point(94, 100);
            panelLightOrange.Name = "panelLightOrange";
            panelLightOrange.Size = new System.Drawing.Size(85, 91);
            panelLightOrange.TabIndex = 9;
            panelLightOrange.Tag = "SelmeZoLightOrange.isl";
            panelLightOrange.Click += panel_Click;
            // 
            // panelDarkOrange
            // 
            panelDarkOrange.BackColor = System.Drawing.Color.FromArgb(142, 55, 11);
            panelDarkOrange.BorderStyle = BorderStyle.FixedSingle;
            panelDarkOrange.Controls.Add(pictureBoxCheckboxDarkOrange);
            panelDarkOrange.Dock = DockStyle.Fill;
            panelDarkOrange.Location = new System.Drawing.Point(3, 100);
            panelDarkOrange.Name = "panelDarkOrange";
            panelDarkOrange.Size = new System.Drawing.Size(85, 91);
            panelDarkOrange.TabIndex = 4;
            panelDarkOrange.Tag = "SelmeZoDarkOrange.isl";
            panelDarkOrange.Click += panel_Click;
            // 
            // panelDarkBlue
            // 
            panelDarkBlue.BackColor = System.Drawing.Color.FromArgb(0, 72, 127);
            panelDarkBlue.BorderStyle = BorderStyle.FixedSingle;
            panelDarkBlue.Controls.Add(pictureBoxCheckboxDarkBlue);
            panelDarkBlue.Dock = DockStyle.Fill;
            panelDarkBlue.Location = new System.Drawing.Point(185, 3);
            panelDarkBlue.Name = "panelDarkBlue";
            panelDarkBlue.Size = new System.Drawing.Size(85, 91);
            panelDarkBlue.TabIndex = 2;
            panelDarkBlue.Tag = "SelmeZoDarkBlue.isl";
            panelDarkBlue.Click += panel_Click;
            // 
            // panelLightBlue
            // 
            panelLightBlue.BackColor = System.Drawing.Color.FromArgb(179, 214, 243);
            panelLightBlue.BorderStyle = BorderStyle.FixedSingle;
            panelLightBlue.Controls.Add(pictureBoxCheckboxLightBlue);
            panelLightBlue.Dock = DockStyle.Fill;
            panelLightBlue.Location = new System.Drawing.Point(276, 3);
            panelLightBlue.Name = "panelLightBlue";
            panelLightBlue.Size = new System.Drawing.Size(85, 91);
            panelLightBlue.TabIndex = 7;
            panelLightBlue.Tag = "SelmeZoLightBlue.isl";
            panelLightBlue.Click += panel_Click;
            // 
            // panelLightTeal
            // 
            panelLightTeal.BackColor = System.Drawing.Color.FromArgb(207, 236, 242);
            panelLightTeal.BorderStyle = BorderStyle.FixedSingle;
            panelLightTeal.Controls.Add(pictureBoxCheckboxLightTeal);
            panelLightTeal.Dock = DockStyle.Fill;
            panelLightTeal.Location = new System.Drawing.Point(276, 100);
            panelLightTeal.Name = "panelLightTeal";
            panelLightTeal.Size = new System.Drawing.Size(85, 91);
            panelLightTeal.TabIndex = 11;
            panelLightTeal.Tag = "SelmeZoLightTeal.isl";
            panelLightTeal.Click += panel_Click;
            // 
            // panelDarkTeal
            // 
            panelDarkTeal.BackColor = System.Drawing.Color.FromArgb(29, 82, 99);
            panelDarkTeal.BorderStyle = BorderStyle.FixedSingle;
            panelDarkTeal.Controls.Add(pictureBoxCheckboxDarkTeal);
            panelDarkTeal.Dock = DockStyle.Fill;
            panelDarkTeal.Location = new System.Drawing.Point(185, 100);
            panelDarkTeal.Name = "panelDarkTeal";
            panelDarkTeal.Size = new System.Drawing.Size(85, 91);
            panelDarkTeal.TabIndex = 6;
            panelDarkTeal.Tag = "SelmeZoDarkTeal.isl";
            panelDarkTeal.Click += panel_Click;
            // 
            // panelDarkGreen
            // 
            panelDarkGreen.BackColor = System.Drawing.Color.FromArgb(0, 90, 0);
            panelDarkGreen.BorderStyle = BorderStyle.FixedSingle;
            panelDarkGreen.Controls.Add(pictureBoxCheckboxDarkGreen);
            panelDarkGreen.Dock = DockStyle.Fill;
            panelDarkGreen.Location = new System.Drawing.Point(3, 197);
            panelDarkGreen.Name = "panelDarkGreen";
            panelDarkGreen.Size = new System.Drawing.Size(85, 93);
            panelDarkGreen.TabIndex = 3;
            panelDarkGreen.Tag = "SelmeZoDarkGreen.isl";
            panelDarkGreen.Click += panel_Click;
            // 
            // panelLightGreen
            // 
            panelLightGreen.BackColor = System.Drawing.Color.FromArgb(214, 233, 214);
            panelLightGreen.BorderStyle = BorderStyle.FixedSingle;
            panelLightGreen.Controls.Add(pictureBoxCheckboxLightGreen);
            panelLightGreen.Dock = DockStyle.Fill;
            panelLightGreen.Location = new System.Drawing.Point(94, 197);
            panelLightGreen.Name = "panelLightGreen";
            panelLightGreen.Size = new System.Drawing.Size(85, 93);
            panelLightGreen.TabIndex = 8;
            panelLightGreen.Tag = "SelmeZoLightGreen.isl";
            panelLightGreen.Click += panel_Click;
            // 
            // panelLightPurple
            // 
            panelLightPurple.BackColor = System.Drawing.Color.FromArgb(226, 218, 237);
            panelLightPurple.BorderStyle = BorderStyle.FixedSingle;
            panelLightPurple.Controls.Add(pictureBoxCheckboxLightPurple);
            panelLightPurple.Dock = DockStyle.Fill;
            panelLightPurple.Location = new System.Drawing.Point(276, 197);
            panelLightPurple.Name = "panelLightPurple";
            panelLightPurple.Size = new System.Drawing.Size(85, 93);
            panelLightPurple.TabIndex = 10;
            panelLightPurple.Tag = "SelmeZoLightPurple.isl";
            panelLightPurple.Click += panel_Click;
            // 
            // panelDarkPurple
            // 
            panelDarkPurple.BackColor = System.Drawing.Color.FromArgb(74, 30, 81);
            panelDarkPurple.BorderStyle = BorderStyle.FixedSingle;
            panelDarkPurple.Controls.Add(pictureBoxCheckboxDarkPurple);
            panelDarkPurple.Dock = DockStyle.Fill;
            panelDarkPurple.Location = new System.Drawing.Point(185, 197);
            panelDarkPurple.Name = "panelDarkPurple";
            panelDarkPurple.Size = new System.Drawing.Size(85, 93);
            panelDarkPurple.TabIndex = 5;
            panelDarkPurple.Tag = "SelmeZoDarkPurple.isl";
            panelDarkPurple.Click += panel_Click;
            // 
            // panelLightGray
            // 
            panelLightGray.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            panelLightGray.BorderStyle = BorderStyle.FixedSingle;
            panelLightGray.Controls.Add(pictureBoxCheckmarkLightGray);
            panelLightGray.Dock = DockStyle.Fill;
            panelLightGray.Location = new System.Drawing.Point(94, 3);
            panelLightGray.Name = "panelLightGray";
            panelLightGray.Size = new System.Drawing.Size(85, 91);
            panelLightGray.TabIndex = 0;
            panelLightGray.Tag = "SelmeZo.isl";
            panelLightGray.Click += panel_Click;
            // 
            // pictureBoxCheckmarkLightGray
            // 
            pictureBoxCheckmarkLightGray.Anchor = AnchorStyles.None;
            pictureBoxCheckmarkLightGray.BackColor = System.Drawing.Color.Transparent;
            pictureBoxCheckmarkLightGray.Image = Properties.Resources.checkmark_black32;
            pictureBoxCheckmarkLightGray.Location = new System.Drawing.Point(25, 28);
            pictureBoxCheckmarkLightGray.Name = "pictureBoxCheckmarkLightGray";
            pictureBoxCheckmarkLightGray.Size = new System.Drawing.Size(32, 32);
            pictureBoxCheckmarkLightGray.TabIndex = 0;
            pictureBoxCheckmarkLightGray.TabStop = false;
            pictureBoxCheckmarkLightGray.Visible = false;
            // 
            // panelDarkGray
            // 
            panelDarkGray.BackColor = System.Drawing.Color.FromArgb(76, 74, 72);
            panelDarkGray.BorderStyle = BorderStyle.FixedSingle;
            panelDarkGray.Controls.Add(pictureBoxCheckBoxDarkGray);
            panelDarkGray.Dock = DockStyle.Fill;
            panelDarkGray.Location = new System.Drawing.Point(3, 3);
            panelDarkGray.Name = "panelDarkGray";
            panelDarkGray.Size = new System.Drawing.Size(85, 91);
            panelDarkGray.TabIndex = 1;
            panelDarkGray.Tag = "SelmeZoDarkGray.isl";
            panelDarkGray.Click += panel_Click;
            // 
            // pictureBoxCheckBoxDarkGray
            // 
            pictureBoxCheckBoxDarkGray.Anchor = AnchorStyles.None;
            pictureBoxCheckBoxDarkGray.BackColor = System.Drawing.Color.Transparent;
            pictureBoxCheckBoxDarkGray.Image = Properties.Resources.checkmark_white32;
            pictureBoxCheckBoxDarkGray.Location = new System.Drawing.Point(25, 28);
            pictureBoxCheckBoxDarkGray.Name = "pictureBoxCheckBoxDarkGray";
            pictureBoxCheckBoxDarkGray.Size = new System.Drawing.Size(32, 32);
            pictureBoxCheckBoxDarkGray.TabIndex = 1;
            pictureBoxCheckBoxDarkGray.TabStop = false;
            pictureBoxCheckBoxDarkGray.Visible = false;
            // 
            // pictureBoxCheckboxDarkOrange
            // 
            pictureBoxCheckboxDarkOrange.Anchor = AnchorStyles.None;
            pictureBoxCheckboxDarkOrange.BackColor = System.Drawing.Color.Transparent;
            pictureBoxCheckboxDarkOrange.Image = Properties.Resources.checkmark_white32;
            pictureBoxCheckboxDarkOrange.Location = new System.Drawing.Point(25, 28);
            pictureBoxCheckboxDarkOrange.Name = "pictureBoxCheckboxDarkOrange";
            pictureBoxCheckboxDarkOrange.Size = new System.Drawing.Size(32, 32);
            pictureBoxCheckboxDarkOrange.TabIndex = 2;
            pictureBoxCheckboxDarkOrange.TabStop = false;
            pictureBoxCheckboxDarkOrange.Visible = false;
            // 
            // pictureBoxCheckboxDarkGreen
            // 
            pictureBoxCheckboxDarkGreen.Anchor = AnchorStyles.None;
            pictureBoxCheckboxDarkGreen.BackColor = System.Drawing.Color.Transparent;
            pictureBoxCheckboxDarkGreen.Image = Properties.Resources.checkmark_white32;
            pictureBoxCheckboxDarkGreen.Location = new System.Drawing.Point(25, 29);
            pictureBoxCheckboxDarkGreen.Name = "pictureBoxCheckboxDarkGreen";
            pictureBoxCheckboxDarkGreen.Size = new System.Drawing.Size(32, 32);
            pictureBoxCheckboxDarkGreen.TabIndex = 2;
            pictureBoxCheckboxDarkGreen.TabStop = false;
            pictureBoxCheckboxDarkGreen.Visible = false;
            // 
            // pictureBoxCheckboxDarkBlue
            // 
            pictureBoxCheckboxDarkBlue.Anchor = AnchorStyles.None;
            pictureBoxCheckboxDarkBlue.BackColor = System.Drawing.Color.Transparent;
            pictureBoxCheckboxDarkBlue.Image = Properties.Resources.checkmark_white32;
            pictureBoxCheckboxDarkBlue.Location = new System.Drawing.Point(25, 28);
            pictureBoxCheckboxDarkBlue.Name = "pictureBoxCheckboxDarkBlue";
            pictureBoxCheckboxDarkBlue.Size = new System.Drawing.Size(32, 32);
            pictureBoxCheckboxDarkBlue.TabIndex = 2;
            pictureBoxCheckboxDarkBlue.TabStop = false;
            pictureBoxCheckboxDarkBlue.Visible = false;
            // 
            // pictureBoxCheckboxDarkTeal
            // 
            pictureBoxCheckboxDarkTeal.Anchor = AnchorStyles.None;
            pictureBoxCheckboxDarkTeal.BackColor = System.Drawing.Color.Transparent;
            pictureBoxCheckboxDarkTeal.Image = Properties.Resources.checkmark_white32;
            pictureBoxCheckboxDarkTeal.Location = new System.Drawing.Point(25, 28);
            pictureBoxCheckboxDarkTeal.Name = "pictureBoxCheckboxDarkTeal";
            pictureBoxCheckboxDarkTeal.Size = new System.Drawing.Size(32, 32);
            pictureBoxCheckboxDarkTeal.TabIndex = 2;
            pictureBoxCheckboxDarkTeal.TabStop = false;
            pictureBoxCheckboxDarkTeal.Visible = false;
            // 
            // pictureBoxCheckboxDarkPurple
            // 
            pictureBoxCheckboxDarkPurple.Anchor = AnchorStyles.None;
            pictureBoxCheckboxDarkPurple.BackColor = System.Drawing.Color.Transparent;
            pictureBoxCheckboxDarkPurple.Image = Properties.Resources.checkmark_white32;
            pictureBoxCheckboxDarkPurple.Location = new System.Drawing.Point(25, 29);
            pictureBoxCheckboxDarkPurple.Name = "pictureBoxCheckboxDarkPurple";
            pictureBoxCheckboxDarkPurple.Size = new System.Drawing.Size(32, 32);
            pictureBoxCheckboxDarkPurple.TabIndex = 2;
            pictureBoxCheckboxDarkPurple.TabStop = false;
            pictureBoxCheckboxDarkPurple.Visible = false;
            // 
            // pictureBoxCheckboxLightOrange
            // 
            pictureBoxCheckboxLightOrange.Anchor = AnchorStyles.None;
            pictureBoxCheckboxLightOrange.BackColor = System.Drawing.Color.Transparent;
            pictureBoxCheckboxLightOrange.Image = Properties.Resources.checkmark_black32;
            pictureBoxCheckboxLightOrange.Location = new System.Drawing.Point(25, 28);
            pictureBoxCheckboxLightOrange.Name = "pictureBoxCheckboxLightOrange";
            pictureBoxCheckboxLightOrange.Size = new System.Drawing.Size(32, 32);
            pictureBoxCheckboxLightOrange.TabIndex = 1;
            pictureBoxCheckboxLightOrange.TabStop = false;
            pictureBoxCheckboxLightOrange.Visible = false;
            // 
            // pictureBoxCheckboxLightGreen
            // 
            pictureBoxCheckboxLightGreen.Anchor = AnchorStyles.None;
            pictureBoxCheckboxLightGreen.BackColor = System.Drawing.Color.Transparent;
            pictureBoxCheckboxLightGreen.Image = Properties.Resources.checkmark_black32;
            pictureBoxCheckboxLightGreen.Location = new System.Drawing.Point(25, 29);
            pictureBoxCheckboxLightGreen.Name = "pictureBoxCheckboxLightGreen";
            pictureBoxCheckboxLightGreen.Size = new System.Drawing.Size(32, 32);
            pictureBoxCheckboxLightGreen.TabIndex = 1;
            pictureBoxCheckboxLightGreen.TabStop = false;
            pictureBoxCheckboxLightGreen.Visible = false;
            // 
            // pictureBoxCheckboxLightBlue
            // 
            pictureBoxCheckboxLightBlue.Anchor = AnchorStyles.None;
            pictureBoxCheckboxLightBlue.BackColor = System.Drawing.Color.Transparent;
            pictureBoxCheckboxLightBlue.Image = Properties.Resources.checkmark_black32;
            pictureBoxCheckboxLightBlue.Location = new System.Drawing.Point(25, 28);
            pictureBoxCheckboxLightBlue.Name = "pictureBoxCheckboxLightBlue";
            pictureBoxCheckboxLightBlue.Size = new System.Drawing.Size(32, 32);
            pictureBoxCheckboxLightBlue.TabIndex = 1;
            pictureBoxCheckboxLightBlue.TabStop = false;
            pictureBoxCheckboxLightBlue.Visible = false;
            // 
            // pictureBoxCheckboxLightTeal
            // 
            pictureBoxCheckboxLightTeal.Anchor = AnchorStyles.None;
            pictureBoxCheckboxLightTeal.BackColor = System.Drawing.Color.Transparent;
            pictureBoxCheckboxLightTeal.Image = Properties.Resources.checkmark_black32;
            pictureBoxCheckboxLightTeal.Location = new System.Drawing.Point(25, 28);
            pictureBoxCheckboxLightTeal.Name = "pictureBoxCheckboxLightTeal";
            pictureBoxCheckboxLightTeal.Size = new System.Drawing.Size(32, 32);
            pictureBoxCheckboxLightTeal.TabIndex = 1;
            pictureBoxCheckboxLightTeal.TabStop = false;
            pictureBoxCheckboxLightTeal.Visible = false;
            // 
            // pictureBoxCheckboxLightPurple
            // 
            pictureBoxCheckboxLightPurple.Anchor = AnchorStyles.None;
            pictureBoxCheckboxLightPurple.BackColor = System.Drawing.Color.Transparent;
            pictureBoxCheckboxLightPurple.Image = Properties.Resources.checkmark_black32;
            pictureBoxCheckboxLightPurple.Location = new System.Drawing.Point(25, 29);
            pictureBoxCheckboxLightPurple.Name = "pictureBoxCheckboxLightPurple";
            pictureBoxCheckboxLightPurple.Size = new System.Drawing.Size(32, 32);
            pictureBoxCheckboxLightPurple.TabIndex = 1;
            pictureBoxCheckboxLightPurple.TabStop = false;
            pictureBoxCheckboxLightPurple.Visible = false;
            // 
            // ControlQuickAppearanceTheme
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(tableLayoutPanel);
            Name = "ControlQuickAppearanceTheme";
            Size = new System.Drawing.Size(364, 293);
            Load += ControlQuickAppearanceTheme_Load;
            tableLayoutPanel.ResumeLayout(false);
            panelLightOrange.ResumeLayout(false);
            panelDarkOrange.ResumeLayout(false);
            panelDarkBlue.ResumeLayout(false);
            panelLightBlue.ResumeLayout(false);
            panelLightTeal.ResumeLayout(false);
            panelDarkTeal.ResumeLayout(false);
            panelDarkGreen.ResumeLayout(false);
            panelLightGreen.ResumeLayout(false);
            panelLightPurple.ResumeLayout(false);
            panelDarkPurple.ResumeLayout(false);
            panelLightGray.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckmarkLightGray).EndInit();
            panelDarkGray.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckBoxDarkGray).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckboxDarkOrange).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckboxDarkGreen).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckboxDarkBlue).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckboxDarkTeal).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckboxDarkPurple).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckboxLightOrange).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckboxLightGreen).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckboxLightBlue).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckboxLightTeal).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCheckboxLightPurple).EndInit();
            ResumeLayout(false);

		}
	}
}
