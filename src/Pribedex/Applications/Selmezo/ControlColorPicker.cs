/*
 * Provides a drop-down button that opens a color box popup showing hex values for picking a color.
 * A pick in the popup goes through CustomColorBox_ColorChanged into CurrentColor. That setter
 * pushes the value to the popup and to the button's draw filter, raises ColorChanged and repaints.
 * InitializeComponent must run before the constructor links popup and button.
 */
using System;
using System.Windows.Forms;

using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.Misc;

namespace Pribedex.Applications.Selmezo
{
	public class ControlColorPicker : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Starts white, so assigning white before any other color changes nothing.
		/// </summary>
		private Color m_color = Color.White;
		private CustomColorBox m_customColorBox = new CustomColorBox();

		private ColorPickerDrawFilter m_drawFilter	= new ColorPickerDrawFilter();
		public  event EventHandler    ColorChanged;	

		public Color CurrentColor
		{
			get { return m_color; }
			set 
			{
				// ToArgb ignores color names, so Color.White and Color.FromArgb(255, 255, 255)
				// count as equal and raise no event.
				if(m_color.ToArgb() != value.ToArgb())
				{
					m_color								= value;
					m_customColorBox.Color				= value;
					m_drawFilter.CurrentColor			= value;
				
					if(ColorChanged != null)
						ColorChanged(this,null);

					Refresh();
				}
			}
		}		
		public bool ShowTransparentColor
		{
			get {return m_customColorBox.ShowTransparentColor;}
			set {m_customColorBox.ShowTransparentColor = value;}
		}

		public ControlColorPicker()
		{
			// Creates the popup container and button that the lines below link together.
			InitializeComponent();

			m_customColorBox.DisplayStyle				= CustomColorBoxDisplayStyle.HexValue;
			m_customColorBox.ShowAutomaticColor			= false;
			m_customColorBox.ShowTransparentColor		= true;
			m_customColorBox.MainUIElement				= new TranslatedCustomColorBoxUIElement(m_customColorBox);

			m_customColorBox.ColorChanged				+= new EventHandler(CustomColorBox_ColorChanged);
			ultraPopupControlContainer.PopupControl		= m_customColorBox;		
			ultraDropDownButtonColor.PopupItem			= ultraPopupControlContainer;
			ultraDropDownButtonColor.DrawFilter			= m_drawFilter;
		}
		
		private void CustomColorBox_ColorChanged(object sender, EventArgs e)
		{
			try
			{
				CurrentColor = m_customColorBox.Color;

				// Closes the popup after a pick, so one selection ends the drop-down.
				ultraDropDownButtonColor.CloseUp();

				if(ColorChanged != null)
					ColorChanged(this,null);
			}
			catch(Exception error)
			{
				ErrorHandler.DisplayError(error);
			}
		}
		
		//	Clean up any resources being used.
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
				if(m_customColorBox != null)
				{
					m_customColorBox.ColorChanged -= new System.EventHandler(CustomColorBox_ColorChanged);
					m_customColorBox.Dispose();
				}
				base.Dispose(disposing);
			}
			catch{}
		}
		#region Component Designer generated code
		
		/// <summary>
		/// The button fills the control, which is kept at least 50 by 21 pixels.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.ultraPopupControlContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
			this.ultraDropDownButtonColor = new Infragistics.Win.Misc.UltraDropDownButton();
			this.SuspendLayout();
			appearance1.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.color_box;
			appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
			this.ultraDropDownButtonColor.Appearance = appearance1;
			this.ultraDropDownButtonColor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraDropDownButtonColor.ImageSize = new System.Drawing.Size(20, 12);
			this.ultraDropDownButtonColor.Location = new System.Drawing.Point(0, 0);
			this.ultraDropDownButtonColor.Name = "ultraDropDownButtonColor";
			this.ultraDropDownButtonColor.Size = new System.Drawing.Size(50, 21);
			this.ultraDropDownButtonColor.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.Button;
			this.ultraDropDownButtonColor.TabIndex = 0;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.ultraDropDownButtonColor);
			this.MinimumSize = new System.Drawing.Size(50, 21);
			this.Name = "ControlColorPicker";
			this.Size = new System.Drawing.Size(50, 21);
			this.ResumeLayout(false);
		}
		#endregion

		private Infragistics.Win.Misc.UltraPopupControlContainer ultraPopupControlContainer;
		private Infragistics.Win.Misc.UltraDropDownButton ultraDropDownButtonColor;
		private System.ComponentModel.IContainer components;
	}
}
