// Stand-in for the missing rest of the control library: a push button, a WinForms Button with the library's appearance properties.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A push button; clicks, text, dialog result and enabling come from <see cref="Button"/>.
	/// </summary>
	public class UltraButton : Button, ISupportInitialize
	{
		private AppearanceBase appearance;
		private bool acceptsFocus = true;

		/// <summary>Gets or sets the appearance; its colours and image are applied to the button.</summary>
		public AppearanceBase Appearance
		{
			get { if (this.appearance == null) ControlAppearance.Bind(this, ref this.appearance, new Infragistics.Win.Appearance()); return this.appearance; }
			set { ControlAppearance.Bind(this, ref this.appearance, value); }
		}

		/// <summary>Gets or sets the appearance while the mouse is over the button.</summary>
		public AppearanceBase HotTrackAppearance { get; set; }

		/// <summary>Gets or sets the appearance while the button is pressed.</summary>
		public AppearanceBase PressedAppearance { get; set; }

		/// <summary>Gets or sets the button style.</summary>
		public UIElementButtonStyle ButtonStyle { get; set; }

		/// <summary>Gets or sets the size of the image.</summary>
		public Size ImageSize { get; set; }

		/// <summary>Gets or sets an image whose shape the button takes.</summary>
		public Image ShapeImage { get; set; }

		/// <summary>Gets or sets whether a focus rectangle is shown.</summary>
		public bool ShowFocusRect { get; set; } = true;

		/// <summary>Gets or sets whether an outline is drawn when the button is the default one.</summary>
		public bool ShowOutline { get; set; } = true;

		/// <summary>Gets or sets whether application styling is used.</summary>
		public bool UseAppStyling { get; set; } = true;

		/// <summary>Gets or sets whether the button takes the focus when clicked.</summary>
		public bool AcceptsFocus
		{
			get { return this.acceptsFocus; }
			set { this.acceptsFocus = value; this.SetStyle(ControlStyles.Selectable, value); }
		}

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }

		/// <summary>Ends initialization.</summary>
		public void EndInit() { }
	}
}
