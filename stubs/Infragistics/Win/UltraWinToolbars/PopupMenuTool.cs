// Stand-in for the missing rest of the control library: a tool that opens a menu of tools.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>A tool that opens a menu of its own tools.</summary>
	public class PopupMenuTool : PopupToolBase
	{
		private ToolsCollection tools;
		private ToolbarSettings settings;

		/// <summary>Whether the child's menu of the same key takes this menu's place (an MDI merge).</summary>
		internal bool IsReplacedByMdiChildMenu { get; set; }

		/// <summary>Whether the menu is the parent's copy of an MDI child's menu.</summary>
		internal bool IsMdiChildMenu { get; set; }

		/// <summary>The parent's copy of this (MDI child's) menu: same key and caption, with this menu's tools.</summary>
		internal PopupMenuTool CreateMenuForMdiMerge()
		{
			PopupMenuTool copy = new PopupMenuTool(this.Key);
			copy.SharedProps.Caption = this.SharedProps.Caption;
			foreach (ToolBase tool in this.Tools)
				copy.Tools.Add((ToolBase)tool.Clone());
			return copy;
		}

		/// <summary>Creates a popup menu tool with a key.</summary>
		public PopupMenuTool(string key) : base(key) { }

		/// <summary>The tools in the menu (of the root tool, shared by all instances).</summary>
		public ToolsCollection Tools
		{
			get
			{
				PopupMenuTool root = this.RootTool as PopupMenuTool;
				if (root != null && root != this && (this.tools == null || this.tools.Count == 0))
					return root.Tools;
				if (this.tools == null)
					this.tools = new ToolsCollection(this);
				return this.tools;
			}
		}

		/// <summary>The settings of the menu.</summary>
		public ToolbarSettings Settings
		{
			get
			{
				if (this.settings == null)
					this.settings = new ToolbarSettings();
				return this.settings;
			}
		}

		/// <summary>Whether the menu is split into a button and a drop down arrow.</summary>
		public bool DropDownArrowStyle { get; set; }

		/// <summary>Opens the menu at the mouse position.</summary>
		public void ShowPopup() { this.ShowPopup(Cursor.Position, null); }

		/// <summary>Opens the menu at a point on the screen.</summary>
		public void ShowPopup(Point screenPoint) { this.ShowPopup(screenPoint, null); }

		/// <summary>Opens the menu at the mouse position, over a control.</summary>
		public void ShowPopup(Control owner) { this.ShowPopup(Cursor.Position, owner); }

		internal void ShowPopup(Point screenPoint, Control owner)
		{
			if (!this.OnBeforeDropdown(owner))
				return;
			ContextMenuStrip menu = new ContextMenuStrip();
			this.FillDropDown(menu.Items);
			menu.Closed += delegate { this.IsOpen = false; menu.BeginInvoke(new MethodInvoker(menu.Dispose)); };
			this.IsOpen = true;
			menu.Show(screenPoint);
		}

		/// <summary>Fills a drop down with the menu's tools.</summary>
		internal void FillDropDown(ToolStripItemCollection target)
		{
			ToolBase.ForgetItems(target);
			target.Clear();
			foreach (ToolBase tool in this.Tools)
			{
				if (tool.InstanceProps.IsFirstInGroup && target.Count > 0)
					target.Add(new ToolStripSeparator());
				target.Add(tool.GetItem(true));
			}
		}

		internal override void OnClick()
		{
		}

		internal override ToolStripItem CreateItem(bool inMenu)
		{
			ToolStripDropDownItem item = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
			item.DropDownItems.Add(new ToolStripSeparator());
			item.DropDownOpening += delegate
			{
				if (!this.OnBeforeDropdown())
				{
					item.DropDownItems.Clear();
					return;
				}
				this.IsOpen = true;
				this.FillDropDown(item.DropDownItems);
			};
			item.DropDownClosed += delegate { this.IsOpen = false; };
			return item;
		}
	}
}
