// Stand-in for the missing rest of the control library: the base of the components that manage controls on a form (toolbars, docking, tabbed MDI).
using System.ComponentModel;

namespace Infragistics.Win
{
	/// <summary>The base of the components that manage controls on a form.</summary>
	public abstract class UltraComponentControlManagerBase : UltraStylableComponent
	{
		/// <summary>Creates the component.</summary>
		protected UltraComponentControlManagerBase() { }

		/// <summary>Redraws the managed controls.</summary>
		protected virtual void InvalidateControls() { }

		/// <summary>Makes the managed controls position their elements again.</summary>
		protected virtual void DirtyChildElements() { }

		/// <summary>Shows or hides the managed controls with the host.</summary>
		protected virtual void ChangeControlsVisibleState() { }

		/// <summary>Enables or disables the managed controls with the host.</summary>
		protected virtual void ChangeControlsEnabledState() { }
	}
}
