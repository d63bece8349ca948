// Stand-in for the missing rest of the control library: the base of the components that manage controls on a form (toolbars, docking, tabbed MDI).
using System.ComponentModel;

namespace Infragistics.Win
{
	/// <summary>The base of the components that manage controls on a form.</summary>
	public abstract class UltraComponentControlManagerBase : Component
	{
		/// <summary>Creates the component.</summary>
		protected UltraComponentControlManagerBase() { }
	}
}
