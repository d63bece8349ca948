// Stand-in for the missing rest of the control library: the base of tools that open a popup.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>A tool that opens a popup; BeforeToolDropdown is raised before it opens.</summary>
	public abstract class PopupToolBase : ToolBase
	{
		/// <summary>Creates a popup tool with a key.</summary>
		protected PopupToolBase(string key) : base(key) { }

		/// <summary>Whether the popup is open.</summary>
		public bool IsOpen { get; internal set; }

		/// <summary>Raises BeforeToolDropdown; false when a handler cancels the drop down.</summary>
		internal bool OnBeforeDropdown() { return this.OnBeforeDropdown(null); }

		/// <summary>Raises BeforeToolDropdown for a popup opened over a control; false when cancelled.</summary>
		internal bool OnBeforeDropdown(Control sourceControl)
		{
			UltraToolbarsManager manager = this.ToolbarsManager;
			if (manager == null)
				return true;
			BeforeToolDropdownEventArgs e = new BeforeToolDropdownEventArgs(this, sourceControl);
			manager.OnBeforeToolDropdown(e);
			return !e.Cancel;
		}
	}
}
