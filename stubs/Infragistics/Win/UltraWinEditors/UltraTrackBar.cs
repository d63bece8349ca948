// Stand-in for the missing rest of the control library: a track bar, a WinForms TrackBar.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// A track bar between <see cref="MinValue"/> and <see cref="MaxValue"/>.
	/// </summary>
	public class UltraTrackBar : TrackBar
	{
		private AppearanceBase appearance;
		private readonly TrackBarButtonSettings buttonSettings = new TrackBarButtonSettings();
		private readonly TrackBarTickmarkSettings tickmarkSettingsMajor = new TrackBarTickmarkSettings();
		private readonly TrackBarTickmarkSettings tickmarkSettingsMinor = new TrackBarTickmarkSettings();

		/// <summary>Creates a track bar without ticks; its back colour may be transparent.</summary>
		public UltraTrackBar()
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.TickStyle = TickStyle.None;
		}

		/// <summary>Gets or sets the appearance.</summary>
		public AppearanceBase Appearance
		{
			get { if (this.appearance == null) this.appearance = new Infragistics.Win.Appearance(); return this.appearance; }
			set { this.appearance = value; }
		}

		/// <summary>Gets or sets the back colour kept by the designer.</summary>
		public Color BackColorInternal
		{
			get { return this.BackColor; }
			set { this.BackColor = value; }
		}

		/// <summary>Gets or sets the smallest value.</summary>
		public int MinValue
		{
			get { return this.Minimum; }
			set { this.Minimum = value; }
		}

		/// <summary>Gets or sets the largest value.</summary>
		public int MaxValue
		{
			get { return this.Maximum; }
			set { this.Maximum = value; }
		}

		/// <summary>Gets or sets the value as an object.</summary>
		public object ValueObject
		{
			get { return this.Value; }
			set { if (value != null) this.Value = Math.Max(this.Minimum, Math.Min(this.Maximum, Convert.ToInt32(value))); }
		}

		/// <summary>Gets or sets the space around the track.</summary>
		public new Size Padding
		{
			get { return new Size(base.Padding.Left, base.Padding.Top); }
			set { base.Padding = new System.Windows.Forms.Padding(value.Width, value.Height, value.Width, value.Height); }
		}

		/// <summary>Gets the settings of the buttons.</summary>
		public TrackBarButtonSettings ButtonSettings { get { return this.buttonSettings; } }

		/// <summary>Gets the settings of the major tick marks.</summary>
		public TrackBarTickmarkSettings TickmarkSettingsMajor { get { return this.tickmarkSettingsMajor; } }

		/// <summary>Gets the settings of the minor tick marks.</summary>
		public TrackBarTickmarkSettings TickmarkSettingsMinor { get { return this.tickmarkSettingsMinor; } }

		/// <summary>Gets or sets the name of the style library.</summary>
		public string StyleLibraryName { get; set; } = string.Empty;
	}

}
