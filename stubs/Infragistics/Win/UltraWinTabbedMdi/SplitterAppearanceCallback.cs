// Stand-in for the missing rest of the control library: resolves the appearance a splitter bar draws with.
namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>Fills in the appearance a splitter bar draws with.</summary>
	internal delegate void SplitterAppearanceCallback(ref AppearanceData appearance, ref AppearancePropFlags requestedProps);
}
