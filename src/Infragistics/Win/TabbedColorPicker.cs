/*
 * Hosts three color pickers on one tab control: a custom color box, a web color list and a system
 * color list. Each child's change event goes through FireColorChanged, which stores the reported
 * color in a field and raises ColorChanged. The Color setter works the other way: it picks the tab
 * that fits the kind of color and pushes the value into that tab's child. Key and mouse-up events
 * from the children are raised again as this control's own events, and its size is held fixed.
 */
namespace Infragistics.Win
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	/// <remarks>
	/// <p class="body">The TabbedColorPicker control displays a tabbed interface where the tabs provide selection of colors of varying types.</p>
	/// <p class="body">One tab is used for selection of custom colors, one shows a <see cref="ColorListBox"/> for web colors, and one shows a <see cref="ColorListBox"/> for system colors.</p>
	/// <p class="body">To understand terminology, such as Web, System, and Custom colors, please see <see cref="ColorStyle"/> </p>
	/// </remarks>
	[System.ComponentModel.ToolboxItem(false)]
	public class TabbedColorPicker : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.TabPage tabCustom;
		private Infragistics.Win.CustomColorBox customColorBox;
		private System.Windows.Forms.TabPage tabWeb;
		private Infragistics.Win.ColorListBox webColorListBox;
		private System.Windows.Forms.TabPage tabSystem;
		private Infragistics.Win.ColorListBox systemColorListBox;

		/// <summary>
		/// Fires when the color is changed
		/// </summary>
		public event EventHandler ColorChanged;

		/// <summary>
		/// Fires when the user has released the mouse button on a color element.
		/// </summary>
		public event MouseEventHandler MouseUpOnColor;

        /// <summary>
        /// Holds the last color reported by a child or assigned through Color, starting at
        /// SystemColors.Control; the getter returns this field rather than asking a child.
        /// </summary>
        private Color color = System.Drawing.SystemColors.Control;
		private System.Windows.Forms.TabControl tabContainer;
		private System.ComponentModel.Container components; 
			

		public TabbedColorPicker()
		{
			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();
			// Replaces the fixed captions set in InitializeComponent with localized strings, so
			// this must run after InitializeComponent.
			this.tabCustom.Text = Shared.SR.GetString("ColorEditorTabCustom");
			this.tabWeb.Text = Shared.SR.GetString("ColorEditorTabWeb");
			this.tabSystem.Text = Shared.SR.GetString("ColorEditorTabSystem");
		}

		protected override void Dispose(bool disposing)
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

		private void InitializeComponent()
		{
            this.tabContainer = new System.Windows.Forms.TabControl();
            this.tabCustom = new System.Windows.Forms.TabPage();
            this.customColorBox = new Infragistics.Win.CustomColorBox();
            this.tabWeb = new System.Windows.Forms.TabPage();
            this.webColorListBox = new Infragistics.Win.ColorListBox();
            this.tabSystem = new System.Windows.Forms.TabPage();
            this.systemColorListBox = new Infragistics.Win.ColorListBox();
            this.tabContainer.SuspendLayout();
            this.tabCustom.SuspendLayout();
            this.tabWeb.SuspendLayout();
            this.tabSystem.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabContainer
            // 
            this.tabContainer.Controls.Add(this.tabCustom);
            this.tabContainer.Controls.Add(this.tabWeb);
            this.tabContainer.Controls.Add(this.tabSystem);
            this.tabContainer.Location = new System.Drawing.Point(0, 0);
            this.tabContainer.Name = "tabContainer";
            this.tabContainer.SelectedIndex = 0;
            this.tabContainer.Size = new System.Drawing.Size(205, 226);
            this.tabContainer.TabIndex = 2;
            this.tabContainer.KeyUp += new KeyEventHandler(this.Control_KeyUp);
            this.tabContainer.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            this.tabContainer.KeyDown += new KeyEventHandler(this.TabControl_KeyDown);
            // 
            // tabCustom
            // 
            this.tabCustom.Controls.Add(this.customColorBox);
            this.tabCustom.Location = new System.Drawing.Point(4, 22);
            this.tabCustom.Name = "tabCustom";
            this.tabCustom.Size = new System.Drawing.Size(197, 200);
            this.tabCustom.TabIndex = 0;
            this.tabCustom.Text = "Custom";
            // 
            // customColorBox
            // 
            this.customColorBox.Color = System.Drawing.Color.White;
            this.customColorBox.DisplayStyle = Infragistics.Win.CustomColorBoxDisplayStyle.VisualStudio;
            this.customColorBox.Location = new System.Drawing.Point(0, 0);
            this.customColorBox.Name = "customColorBox";
            this.customColorBox.ShowAutomaticColor = true;
            this.customColorBox.Size = new System.Drawing.Size(195, 195);
            this.customColorBox.TabIndex = 0;
            this.customColorBox.Text = "customColorBox1";
            this.customColorBox.UseSharedCustomColors = true;
            this.customColorBox.ColorChanged += new System.EventHandler(this.customColorBox_ColorChanged);
            this.customColorBox.MouseUpOnColor += new System.Windows.Forms.MouseEventHandler(this.SubControl_MouseUp);
            // 
            // tabWeb
            // 
            this.tabWeb.Controls.Add(this.webColorListBox);
            this.tabWeb.Location = new System.Drawing.Point(4, 22);
            this.tabWeb.Name = "tabWeb";
            this.tabWeb.Size = new System.Drawing.Size(197, 200);
            this.tabWeb.TabIndex = 1;
            this.tabWeb.Text = "Web";
            // 
            // webColorListBox
            // 
            this.webColorListBox.Color = System.Drawing.Color.White;
            this.webColorListBox.ColorStyle = Infragistics.Win.ColorStyle.WebColors;
            this.webColorListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.webColorListBox.Location = new System.Drawing.Point(0, 0);
            this.webColorListBox.Name = "webColorListBox";
            this.webColorListBox.Size = new System.Drawing.Size(200, 199);
            this.webColorListBox.TabIndex = 0;
            this.webColorListBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SubControl_MouseUp);
            this.webColorListBox.SelectedIndexChanged += new System.EventHandler(this.webColorListBox_SelectedIndexChanged);
            // 
            // tabSystem
            // 
            this.tabSystem.Controls.Add(this.systemColorListBox);
            this.tabSystem.Location = new System.Drawing.Point(4, 22);
            this.tabSystem.Name = "tabSystem";
            this.tabSystem.Size = new System.Drawing.Size(197, 197);
            this.tabSystem.TabIndex = 2;
            this.tabSystem.Text = "System";
            // 
            // systemColorListBox
            // 
            this.systemColorListBox.Color = System.Drawing.Color.White;
            this.systemColorListBox.ColorStyle = Infragistics.Win.ColorStyle.SystemColors;
            this.systemColorListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.systemColorListBox.Location = new System.Drawing.Point(0, 0);
            this.systemColorListBox.Name = "systemColorListBox";
            this.systemColorListBox.Size = new System.Drawing.Size(200, 199);
            this.systemColorListBox.TabIndex = 0;
            this.systemColorListBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SubControl_MouseUp);
            this.systemColorListBox.SelectedIndexChanged += new System.EventHandler(this.systemColorListBox_SelectedIndexChanged);
            // 
            // TabbedColorPicker
            // 
            this.Controls.Add(this.tabContainer);
            this.Name = "TabbedColorPicker";
            this.Size = new System.Drawing.Size(205, 226);
            this.tabContainer.ResumeLayout(false);
            this.tabCustom.ResumeLayout(false);
            this.tabWeb.ResumeLayout(false);
            this.tabSystem.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Matches the 205 by 223 size that SetBoundsCore forces.
		/// </summary>
		protected override Size DefaultSize
		{
			get
			{
				return new Size(205,223);
			}
		}

        /// <summary>
        /// Provides access to the Custom Colors that were added by the user
        /// </summary>
        public CustomColor[] CustomColors
        {
            // Reads and writes go straight to the custom color box; this control keeps no copy of
            // its own.
            get { return this.customColorBox.CustomColors; }
            set { this.customColorBox.CustomColors = value; }
        }

		/// <summary>
		/// Passes x, y and specified through unchanged but always uses 205 by 223, so the control
		/// can be moved but never resized.
		/// </summary>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			base.SetBoundsCore(x,y,205,223,specified);
		}
		
		#region Color Changed Event Handling
		private void customColorBox_ColorChanged(object sender, System.EventArgs e)
		{
			this.FireColorChanged(this.customColorBox.Color);
		}

		private void webColorListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.FireColorChanged(this.webColorListBox.Color);
		}

		private void systemColorListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.FireColorChanged(this.systemColorListBox.Color);
		}
		#endregion

		#region KeyEvents
		private void Control_KeyPress(object sender, KeyPressEventArgs e)
		{
			this.OnKeyPress(e);
		}

		private void Control_KeyUp(object sender, KeyEventArgs e)
		{
			this.OnKeyUp(e);
		}

        /// <summary>
        /// Arrow keys move focus to the first control on the selected tab page; any other key does
        /// nothing here.
        /// </summary>
        internal void ProcessKeyDown(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    if (tabContainer.SelectedTab != null)
                    {
                        Control ctrl = tabContainer.SelectedTab.Controls[0];

                        if (ctrl != null)
                            Utilities.FocusControl(ctrl);
                    }
                    break;
            }
        }

		/// <summary>
		/// Returns true only for the four arrow keys, the same set that ProcessKeyDown acts on.
		/// </summary>
		internal static bool InternalIsInputKey( Keys keyData )
        {
            switch ( keyData )
            {
				case Keys.Left:
				case Keys.Up:
				case Keys.Right:
				case Keys.Down:
					return true;
            }

			return false;
        }
		#endregion

		#region SubControl MouseUp Handling
		/// <summary>
		/// Raises this control's MouseUp and then MouseUpOnColor with this control as sender; the
		/// child's event args are passed on unchanged.
		/// </summary>
		private void SubControl_MouseUp(object sender, MouseEventArgs e)
		{
			this.OnMouseUp(e);
			if (this.MouseUpOnColor != null) this.MouseUpOnColor(this, e);
		}
		#endregion

		/// <summary>
		/// For every key, KeyDown is raised first and then focus moves to the first control on the
		/// selected page.
		/// </summary>
		private void TabControl_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			this.OnKeyDown(e);
			tabContainer.TabPages[this.tabContainer.SelectedIndex].Controls[0].Focus();
		}

		#region FireColorChanged
		/// <summary>
		/// The field is set before the event is raised, so handlers that read Color see the new
		/// value.
		/// </summary>
		private void FireColorChanged(Color newColor)
		{
			this.color = newColor;
			if (this.ColorChanged != null) this.ColorChanged(this, new System.EventArgs());
		}
		#endregion

		/// <remarks >
		/// <p class="body">Gets or sets the value of the selected color within the TabbedColorPicker.</p>
		/// <p class="body">The color determines which tab to show that has the matching 'Color'. If no tab has the matching color the first tab, a custom color settings tab will be shown.</p>
		/// </remarks>
		public Color Color
		{
			get
			{
				// Return the instance variable instead of the sub-control
				// property since the textBox value may not be parseable
				return this.color;
			}
			set
			{
				if (value != this.color) this.color = value;

				// System colors are tested first because a system color is also a known color and
				// would otherwise land on the web tab. For example, SystemColors.Control selects
				// tab 2, Color.Red selects tab 1, and Color.FromArgb(10, 20, 30) falls through to
				// the custom tab 0.
				if (this.color.IsSystemColor)
				{
					this.tabContainer.SelectedIndex = 2;
					this.systemColorListBox.Color = this.color;
				}
				else if (this.color.IsKnownColor || this.color.IsNamedColor)
				{
					this.tabContainer.SelectedIndex = 1;
					this.webColorListBox.Color = this.color;
				}
				else
				{
					this.tabContainer.SelectedIndex = 0;
					this.customColorBox.Color = this.color;
				}
				// Refresh the whole thing
				this.Invalidate();
			}

		}
		/// <summary>
		/// Gives the assembly direct access to the custom color box on the first tab.
		/// </summary>
		internal CustomColorBox CustomColorBox
		{			
			get 
			{
				return this.customColorBox;
			}
		}
	}
}
