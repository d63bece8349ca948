// Stand-in for the missing rest of the control library: the controls shown on every tab of a tab control.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>The controls shown on every tab.</summary>
	public class SharedControlsCollection
	{
		private readonly UltraTabControlBase owner;

		internal SharedControlsCollection(UltraTabControlBase owner) { this.owner = owner; }

		/// <summary>Adds a control shown on every tab.</summary>
		public void Add(Control control) { this.owner.AddSharedControl(control); }

		/// <summary>Adds controls shown on every tab.</summary>
		public void AddRange(Control[] controls)
		{
			foreach (Control c in controls)
				this.owner.AddSharedControl(c);
		}
	}
}
