// Stand-in for the missing rest of the control library: a filter that takes over drawing phases of elements.
namespace Infragistics.Win
{
	/// <summary>A filter that takes over drawing phases of the elements of a control.</summary>
	public interface IUIElementDrawFilter
	{
		/// <summary>The phases the filter wants for the element being drawn.</summary>
		DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);

		/// <summary>Draws one phase; true if the element's own drawing of the phase is skipped.</summary>
		bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
	}
}
