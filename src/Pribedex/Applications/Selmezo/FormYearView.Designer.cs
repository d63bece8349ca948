using System;
using System.Windows.Forms;
using System.ComponentModel;

using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using System.Drawing;

namespace Pribedex.Applications.Selmezo
{
    public partial class FormYearView : Form
    {
        #region Designer code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        private ControlYearView controlYearView;
        private ControlDateNavigator controlDateNavigator;
        private System.Windows.Forms.Timer timerTooltip;
        private System.Windows.Forms.Panel panel1;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormYearView));
            this.timerTooltip = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.controlYearView = new Pribedex.Applications.Selmezo.ControlYearView();
            this.controlDateNavigator = new Pribedex.Applications.Selmezo.ControlDateNavigator();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerTooltip
            // 
            this.timerTooltip.Interval = 1000;
            this.timerTooltip.Tick += new System.EventHandler(this.timerTooltip_Tick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.controlYearView);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(685, 468);
            this.panel1.TabIndex = 4;
            // 
            // controlYearView
            // 
            this.controlYearView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlYearView.Location = new System.Drawing.Point(0, 0);
            this.controlYearView.Name = "controlYearView";
            this.controlYearView.Size = new System.Drawing.Size(685, 468);
            this.controlYearView.TabIndex = 2;
            this.controlYearView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.controlYearView_MouseClick);
            this.controlYearView.DoubleClick += new System.EventHandler(this.controlYearView_DoubleClick);
            this.controlYearView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.controlYearView_KeyDown);
            this.controlYearView.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.controlYearView_MouseEnterElement);
            this.controlYearView.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.controlYearView_MouseLeaveElement);
            // 
            // controlDateNavigator
            // 
            this.controlDateNavigator.BackColor = System.Drawing.Color.Transparent;
            this.controlDateNavigator.Dock = System.Windows.Forms.DockStyle.Top;
            this.controlDateNavigator.EnableZoomIn = true;
            this.controlDateNavigator.EnableZoomOut = true;
            this.controlDateNavigator.Location = new System.Drawing.Point(0, 0);
            this.controlDateNavigator.Name = "controlDateNavigator";
            this.controlDateNavigator.Size = new System.Drawing.Size(685, 34);
            this.controlDateNavigator.TabIndex = 3;
            this.controlDateNavigator.View = Pribedex.Applications.Selmezo.ControlDateNavigator.ViewType.MONTH;
            this.controlDateNavigator.NavigateBackward += new System.EventHandler(this.controlDateNavigator_NavigateBackward);
            this.controlDateNavigator.NavigateForward += new System.EventHandler(this.controlDateNavigator_NavigateForward);
            this.controlDateNavigator.SettingsButtonClicked += new System.EventHandler(this.controlDateNavigator_SettingsButtonClicked);
            // 
            // FormYearView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(685, 502);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.controlDateNavigator);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormYearView";
            this.ShowInTaskbar = false;
            this.Text = "Year";
            this.Load += new System.EventHandler(this.FormYearView_Load);
            this.Resize += new System.EventHandler(this.FormYearView_Resize);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
