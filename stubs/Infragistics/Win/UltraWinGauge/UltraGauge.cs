// Stand-in for the missing rest of the control library: the gauge control.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraGauge.Resources;

namespace Infragistics.Win.UltraWinGauge
{
	/// <summary>The gauge control: draws its gauges (in order) over its client area.</summary>
	public class UltraGauge : Control
	{
		private readonly GaugeCollection gauges;

		/// <summary>Creates the control.</summary>
		public UltraGauge()
		{
			this.gauges = new GaugeCollection(this);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
		}

		/// <summary>The gauges, drawn in order.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GaugeCollection Gauges { get { return this.gauges; } }

		/// <summary>Draws the gauges.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			RectangleF bounds = this.ClientRectangle;
			foreach (Gauge gauge in this.gauges)
				if (gauge != null)
					gauge.Draw(e.Graphics, bounds, this.Font, this.ForeColor);
		}

		/// <summary>The gauges of a gauge control.</summary>
		public class GaugeCollection : List<Gauge>
		{
			private readonly UltraGauge owner;

			internal GaugeCollection(UltraGauge owner) { this.owner = owner; }

			/// <summary>Adds a gauge and redraws.</summary>
			public new void Add(Gauge gauge) { base.Add(gauge); this.owner.Invalidate(); }

			/// <summary>Adds gauges and redraws.</summary>
			public void AddRange(Gauge[] gauges) { base.AddRange(gauges); this.owner.Invalidate(); }
		}
	}
}
