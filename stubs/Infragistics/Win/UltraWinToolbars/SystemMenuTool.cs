// Stand-in for the missing rest of the control library: the menu tool that shows a form's system (window) menu.
using System;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The menu tool that shows a form's system menu, from the menu's window handle.</summary>
	internal class SystemMenuTool : PopupMenuTool
	{
		private readonly UltraToolbarBase ownerToolbar;
		private readonly IntPtr handle;
		private readonly SystemMenuSource source;

		internal SystemMenuTool(UltraToolbarBase owner, IntPtr hMenu, SystemMenuSource source) : base("_systemmenu_")
		{
			this.ownerToolbar = owner;
			this.handle = hMenu;
			this.source = source;
		}

		/// <summary>The toolbar that shows the menu.</summary>
		internal UltraToolbarBase OwnerInternal { get { return this.ownerToolbar; } }

		/// <summary>The handle of the system menu.</summary>
		internal IntPtr Handle { get { return this.handle; } }

		/// <summary>Where the menu comes from.</summary>
		internal SystemMenuSource Source { get { return this.source; } }

		/// <summary>Opens the menu at the screen point, over the control.</summary>
		internal void DropDown(System.Windows.Forms.Control owner, System.Drawing.Point location, System.Drawing.Rectangle exclusionRect,
			DropDownPosition position, bool viaKeyboard, bool isSystemMenu, bool rightAligned, bool activate, object owningElement)
		{
			this.PopuplateMenu(false);
			this.ShowPopup(location, owner);
		}

		/// <summary>Fills the menu with the window commands (restore, minimize, maximize, close).</summary>
		internal void PopuplateMenu(bool forceRefresh)
		{
			if (this.Tools.Count > 0 && !forceRefresh)
				return;
			this.Tools.Clear();
			foreach (string command in new string[] { "Restore", "Minimize", "Maximize", "Close" })
			{
				ButtonTool tool = new ButtonTool(this.Key + command);
				tool.SharedProps.Caption = command;
				this.Tools.Add(tool);
			}
		}
	}
}
