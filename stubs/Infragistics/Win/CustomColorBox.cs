// Stand-in for the missing rest of the control library: a palette of colors to pick from.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// A palette of color swatches (standard colors, then the custom colors) drawn by its main UI element;
	/// clicking a swatch sets <see cref="Color"/> and raises <see cref="ColorChanged"/> and <see cref="MouseUpOnColor"/>.
	/// </summary>
	public class CustomColorBox : UltraControlBase
	{
		private static CustomColor[] sharedCustomColors = new CustomColor[0];
		private ControlUIElementBase mainElement;
		private Color color = Color.Empty;
		private CustomColorBoxDisplayStyle displayStyle = CustomColorBoxDisplayStyle.VisualStudio;
		private CustomColor[] customColors = new CustomColor[0];

		/// <summary>Raised when the color changes.</summary>
		public event EventHandler ColorChanged;

		/// <summary>Raised when the mouse is released on a color swatch.</summary>
		public event MouseEventHandler MouseUpOnColor;

		/// <summary>Creates the box.</summary>
		public CustomColorBox()
		{
			this.Size = new Size(200, 200);
		}

		/// <summary>The main UI element (replaceable).</summary>
		[Browsable(false)]
		public ControlUIElementBase MainUIElement
		{
			get
			{
				if (this.mainElement == null)
					this.mainElement = new CustomColorBoxUIElement(this);
				return this.mainElement;
			}
			set
			{
				this.mainElement = value;
				this.Invalidate();
			}
		}

		/// <summary>The main UI element.</summary>
		protected override ControlUIElementBase ControlUIElement { get { return this.MainUIElement; } }

		/// <summary>The selected color.</summary>
		public Color Color
		{
			get { return this.color; }
			set
			{
				if (this.color == value)
					return;
				this.color = value;
				this.Invalidate();
				EventHandler handler = this.ColorChanged;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}

		/// <summary>How the colors are shown.</summary>
		[DefaultValue(CustomColorBoxDisplayStyle.VisualStudio)]
		public CustomColorBoxDisplayStyle DisplayStyle { get { return this.displayStyle; } set { this.displayStyle = value; this.MainUIElement.DirtyChildElements(true); } }

		/// <summary>True if an automatic (empty) color swatch is shown first.</summary>
		[DefaultValue(false)]
		public bool ShowAutomaticColor { get; set; }

		/// <summary>Gets or sets whether the transparent colour is offered.</summary>
		public bool ShowTransparentColor { get; set; }

		/// <summary>True if the custom colors are shared by all boxes.</summary>
		[DefaultValue(false)]
		public bool UseSharedCustomColors { get; set; }

		/// <summary>The custom colors.</summary>
		public CustomColor[] CustomColors
		{
			get { return this.UseSharedCustomColors ? sharedCustomColors : this.customColors; }
			set
			{
				CustomColor[] colors = value ?? new CustomColor[0];
				if (this.UseSharedCustomColors) sharedCustomColors = colors; else this.customColors = colors;
				this.MainUIElement.DirtyChildElements(true);
			}
		}

		/// <summary>Selects a color as if the user clicked it.</summary>
		internal void OnColorClicked(Color color, MouseEventArgs e)
		{
			this.Color = color;
			MouseEventHandler handler = this.MouseUpOnColor;
			if (handler != null)
				handler(this, e);
		}
	}
}
