// Stand-in for the missing rest of the control library: the measures of the ribbon (its caption area).
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The measures of the ribbon, worked out again when marked dirty.</summary>
	public class RibbonMetrics
	{
		private Ribbon.RibbonMetricsFlags dirtyFlags = Ribbon.RibbonMetricsFlags.All;

		/// <summary>The narrowest the caption area may get (its caption buttons and a short caption).</summary>
		public int MinimumCaptionAreaWidth { get { return 150; } }

		/// <summary>Which measures need working out again.</summary>
		internal Ribbon.RibbonMetricsFlags DirtyFlags { get { return this.dirtyFlags; } }

		/// <summary>Marks measures to be worked out again.</summary>
		internal void Dirty(Ribbon.RibbonMetricsFlags flags) { this.dirtyFlags |= flags; }
	}
}
