namespace Pribedex.Applications.Selmezo
{
    partial class ControlTextEditor
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.controlFormattedTextEditor = new Pribedex.Applications.Selmezo.ControlFormattedTextEditor();
            this.SuspendLayout();
            // 
            // controlFormattedTextEditor
            // 
            this.controlFormattedTextEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlFormattedTextEditor.Location = new System.Drawing.Point(0, 0);
            this.controlFormattedTextEditor.Name = "controlFormattedTextEditor";
            this.controlFormattedTextEditor.ReadOnly = false;
            this.controlFormattedTextEditor.Size = new System.Drawing.Size(892, 496);
            this.controlFormattedTextEditor.TabIndex = 0;
            this.controlFormattedTextEditor.ValueChanged += new System.EventHandler(this.controlFormattedTextEditor_ValueChanged);
            // 
            // ControlTextEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.controlFormattedTextEditor);
            this.Name = "ControlTextEditor";
            this.Size = new System.Drawing.Size(892, 496);
            this.ResumeLayout(false);
        }
        private ControlFormattedTextEditor controlFormattedTextEditor;
    }
}
