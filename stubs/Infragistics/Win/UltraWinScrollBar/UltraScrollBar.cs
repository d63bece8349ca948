// Stand-in for the missing rest of the control library: a scroll bar control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinScrollBar
{
	/// <summary>A horizontal scroll bar control whose range and look are kept in its <see cref="ScrollBarInfo"/>.</summary>
	public class UltraScrollBar : HScrollBar, ISupportInitialize
	{
		private readonly ScrollBarInfo info;
		private bool syncing;

		/// <summary>Creates the scroll bar.</summary>
		public UltraScrollBar()
		{
			this.info = new ScrollBarInfo(this, Orientation.Horizontal, null);
			this.info.SubObjectPropChanged += delegate { this.SyncFromInfo(); };
		}

		/// <summary>The range, value and look.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ScrollBarInfo ScrollBarInfo { get { return this.info; } }

		/// <summary>Whether system themes are used.</summary>
		[DefaultValue(DefaultableBoolean.Default)]
		public DefaultableBoolean UseOsThemes { get; set; }

		/// <summary>The size when not auto-sized.</summary>
		public Size NonAutoSize { get { return this.Size; } set { this.Size = value; } }

		/// <summary>Starts initialization (nothing to defer).</summary>
		public void BeginInit() { }

		/// <summary>Ends initialization: applies the info's range and value.</summary>
		public void EndInit() { this.SyncFromInfo(); }

		/// <summary>Sets the range and steps.</summary>
		public void Initialize(int minimum, int maximum, int smallChange, int largeChange)
		{
			this.info.Initialize(minimum, maximum, smallChange, largeChange);
			this.SyncFromInfo();
		}

		private void SyncFromInfo()
		{
			if (this.syncing)
				return;
			this.syncing = true;
			try
			{
				this.Minimum = this.info.Minimum;
				this.Maximum = this.info.Maximum;
				this.SmallChange = Math.Max(0, this.info.SmallChange);
				this.LargeChange = Math.Max(1, this.info.LargeChange);
				this.Enabled = this.info.Enabled;
				base.Value = Math.Max(this.Minimum, Math.Min(this.Maximum, this.info.Value));
			}
			finally
			{
				this.syncing = false;
			}
		}

		/// <summary>Keeps the info's value with the control's.</summary>
		protected override void OnValueChanged(EventArgs e)
		{
			if (!this.syncing)
			{
				this.syncing = true;
				try { this.info.Value = this.Value; }
				finally { this.syncing = false; }
			}
			base.OnValueChanged(e);
		}
	}
}
