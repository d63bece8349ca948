// Stand-in for the missing rest of the control library: the base of the components that manage controls on a form (toolbars, docking, tabbed MDI).
using System.ComponentModel;

namespace Infragistics.Win
{
	/// <summary>The base of the components that manage controls on a form.</summary>
	public abstract class UltraComponentControlManagerBase : UltraStylableComponent
	{
		/// <summary>Creates the component.</summary>
		protected UltraComponentControlManagerBase() { }

		private int updateCount;

		/// <summary>Whether an update is under way (between BeginUpdate and EndUpdate).</summary>
		protected bool IsUpdating { get { return this.updateCount > 0; } }

		/// <summary>Holds back redrawing until the matching EndUpdate.</summary>
		protected void BeginUpdate() { this.updateCount++; }

		/// <summary>Ends an update; the last one redraws the controls.</summary>
		protected void EndUpdate()
		{
			if (this.updateCount > 0 && --this.updateCount == 0)
				this.InvalidateControls();
		}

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
