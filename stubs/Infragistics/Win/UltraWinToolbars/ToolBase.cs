// Stand-in for the missing rest of the control library: the base of every tool: a key, its shared and instance properties, and its click.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// A tool of the toolbars manager. The root tool sits in the manager's Tools; the tools on
	/// toolbars and menus are instances of it with the same key and share its SharedProps.
	/// </summary>
	public abstract class ToolBase : ICloneable
	{
		private string key;
		private SharedProps sharedProps;
		private InstanceProps instanceProps;
		internal UltraToolbarsManager manager;
		internal object owner;
		internal List<ToolStripItem> items = new List<ToolStripItem>();

		/// <summary>Creates a tool with a key.</summary>
		protected ToolBase(string key)
		{
			this.key = key;
			this.sharedProps = new SharedProps();
			this.sharedProps.tools.Add(this);
		}

		/// <summary>The key of the tool, the same for its root tool and all its instances.</summary>
		public string Key { get { return this.key; } set { this.key = value; } }

		/// <summary>Any object kept with the tool.</summary>
		public object Tag { get; set; }

		/// <summary>The properties shared by the root tool and all its instances.</summary>
		public SharedProps SharedProps
		{
			get
			{
				ToolBase root = this.RootTool;
				if (root != null && root != this && root.sharedProps != this.sharedProps)
				{
					// An instance made apart from its root takes the root's shared properties.
					this.sharedProps.tools.Remove(this);
					this.sharedProps = root.sharedProps;
					this.sharedProps.tools.Add(this);
				}
				return this.sharedProps;
			}
		}

		/// <summary>The shared properties as the designer sets them.</summary>
		public SharedProps SharedPropsInternal { get { return this.SharedProps; } }

		/// <summary>The properties of this instance only.</summary>
		public InstanceProps InstanceProps
		{
			get
			{
				if (this.instanceProps == null)
					this.instanceProps = new InstanceProps(this);
				return this.instanceProps;
			}
		}

		/// <summary>The toolbars manager that holds the tool.</summary>
		public UltraToolbarsManager ToolbarsManager
		{
			get
			{
				if (this.manager != null)
					return this.manager;
				if (this.owner is UltraToolbarBase)
					return ((UltraToolbarBase)this.owner).ToolbarsManager;
				if (this.owner is ToolBase)
					return ((ToolBase)this.owner).ToolbarsManager;
				return null;
			}
		}

		/// <summary>The toolbar or popup tool that holds this instance, null for a root tool.</summary>
		public object Owner { get { return this.owner; } }

		/// <summary>The toolbar that holds this instance, if any.</summary>
		public UltraToolbar OwningToolbar { get { return this.owner as UltraToolbar; } }

		/// <summary>The root tool with this key in the manager's Tools.</summary>
		internal ToolBase RootTool
		{
			get
			{
				UltraToolbarsManager mgr = this.ToolbarsManager;
				if (mgr == null || this.key == null || !mgr.Tools.Exists(this.key))
					return null;
				return mgr.Tools[this.key];
			}
		}

		/// <summary>The tool instance on display for this one (the stand-in merges no MDI child toolbars, so itself).</summary>
		internal ToolBase ToolBeingDisplayed { get { return this; } }

		private ToolBase underlyingTool;

		/// <summary>The MDI child's tool this one stands for after a merge, or null.</summary>
		internal ToolBase UnderlyingTool { get { return this.underlyingTool; } }

		/// <summary>Sets the MDI child's tool this one stands for (null: none).</summary>
		internal void InternalSetUnderlyingTool(ToolBase tool) { this.underlyingTool = tool; }

		/// <summary>Whether an MDI child's merge hides the tool.</summary>
		internal bool IsHiddenByMdiMerge { get; set; }

		/// <summary>Whether the tool stays hidden by every merge (replaced by the child's tool).</summary>
		internal bool AlwaysHiddenByMdiMerge { get; set; }

		/// <summary>Whether the tool draws as active (it is the manager's active tool).</summary>
		internal bool DrawAsActive { get { return this.manager != null && this.manager.ActiveTool == this; } }

		/// <summary>The tool as a popup tool, or null.</summary>
		internal PopupToolBase PopupTool { get { return this as PopupToolBase; } }

		/// <summary>The look of the tool's button: by the manager's style (ribbon buttons only on a shown ribbon).</summary>
		internal UIElementButtonStyle ButtonStyle
		{
			get
			{
				UltraToolbarsManager mgr = this.ToolbarsManager;
				if (mgr != null && mgr.HasRibbon && mgr.StyleResolved == ToolbarStyle.ScenicRibbon)
					return UIElementButtonStyle.ScenicRibbonButton;
				if (mgr != null && mgr.HasRibbon && mgr.StyleResolved == ToolbarStyle.Office2007)
					return UIElementButtonStyle.Office2007RibbonButton;
				return UIElementButtonStyle.Default;
			}
		}

		/// <summary>How an ampersand in the caption shows: as a mnemonic underline.</summary>
		internal System.Drawing.Text.HotkeyPrefix HotkeyPrefix { get { return System.Drawing.Text.HotkeyPrefix.Show; } }

		/// <summary>Whether the toolbar of the tool shows large images.</summary>
		internal bool UseLargeImagesOnToolbarResolved
		{
			get { UltraToolbarBase toolbar = this.owner as UltraToolbarBase; return toolbar != null && toolbar.UseLargeImagesResolved; }
		}

		/// <summary>Whether the tool shows as a large ribbon button (never: the stand-in shows no ribbon groups).</summary>
		internal bool IsLargeRibbonTool { get { return false; } }

		/// <summary>The caption of a large ribbon button split over two lines, or null when the tool is none.</summary>
		internal LargeRibbonButtonTextInfoCache LargeRibbonButtonTextInfo { get { return null; } }

		/// <summary>Whether the tool is the manager's active tool.</summary>
		internal bool IsActiveTool { get { return this.DrawAsActive; } }

		/// <summary>Resolves the tool's appearance (its shared appearance, then the defaults).</summary>
		internal void ResolveAppearance(bool isMenu, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool isActive, bool isPressed, object info)
		{
			Appearance own = this.SharedProps.AppearancesSmall.Appearance;
			if (own != null)
				own.MergeData(ref appearance, ref requestedProps);
		}

		/// <summary>The part and state of a ribbon button an appearance is resolved for.</summary>
		internal class ResolveAppearanceRibbonButtonInfo
		{
			internal readonly UIElementButtonType ButtonType;
			internal readonly UIElementButtonState ButtonState;

			internal ResolveAppearanceRibbonButtonInfo(UIElementButtonType buttonType, UIElementButtonState buttonState)
			{
				this.ButtonType = buttonType;
				this.ButtonState = buttonState;
			}
		}

		/// <summary>The caption of a large ribbon button split over two lines, with the lines' sizes.</summary>
		internal class LargeRibbonButtonTextInfoCache
		{
			internal int LineCount;
			internal string Line1, Line2;
			internal System.Drawing.Size Line1Size, Line2Size, TotalTextSize;
		}

		/// <summary>Hides the tool's tool tip (the tool strip shows and hides its own).</summary>
		internal void HideToolTip() { }

		/// <summary>Hooks the displayed instance to its underlying tool and returns the tool hooked before; with no merged tools, nothing is hooked (null).</summary>
		internal ToolBase AttachToUnderlyingTool() { return this.UnderlyingTool; }

		/// <summary>The element that draws the tool; the stand-in's tools draw as tool strip items, so null.</summary>
		internal UIElement UIElement { get { return null; } }

		/// <summary>Whether this tool is the root tool in the manager's Tools.</summary>
		public bool IsRootTool { get { return this.owner == null; } }

		/// <summary>Whether the tool is shown and enabled.</summary>
		public bool EnabledResolved { get { return this.SharedProps.Enabled; } }

		/// <summary>Whether the tool is shown.</summary>
		public bool VisibleResolved { get { return this.SharedProps.Visible; } }

		/// <summary>A copy of the tool that shares its SharedProps.</summary>
		public virtual object Clone()
		{
			ToolBase copy = (ToolBase)this.MemberwiseClone();
			copy.instanceProps = null;
			copy.owner = null;
			copy.manager = null;
			copy.items = new List<ToolStripItem>();
			this.sharedProps.tools.Add(copy);
			return copy;
		}

		/// <summary>Carries out a click on the tool, as a click of its item does.</summary>
		internal virtual void OnClick()
		{
			UltraToolbarsManager mgr = this.ToolbarsManager;
			if (mgr != null && this.SharedProps.Enabled)
				mgr.OnToolClick(new ToolClickEventArgs(this, null));
		}

		/// <summary>Makes the visible item of the tool on a toolbar or a menu.</summary>
		internal virtual ToolStripItem CreateItem(bool inMenu)
		{
			ToolStripItem item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
			item.Click += delegate { this.OnClick(); };
			return item;
		}

		/// <summary>Makes the item and remembers it so property changes reach it.</summary>
		internal ToolStripItem GetItem(bool inMenu)
		{
			ToolStripItem item = this.CreateItem(inMenu);
			item.Tag = this;
			this.items.Add(item);
			this.UpdateItem(item);
			return item;
		}

		/// <summary>Lets the tools of items (and their drop down items) forget them.</summary>
		internal static void ForgetItems(ToolStripItemCollection collection)
		{
			foreach (ToolStripItem item in collection)
			{
				ToolBase tool = item.Tag as ToolBase;
				if (tool != null)
					tool.items.Remove(item);
				if (item is ToolStripDropDownItem)
					ForgetItems(((ToolStripDropDownItem)item).DropDownItems);
			}
		}

		/// <summary>The width of the tool as shown.</summary>
		public int WidthResolved
		{
			get
			{
				foreach (ToolStripItem item in this.items)
					return item.Width;
				return this.InstanceProps.Width > 0 ? this.InstanceProps.Width : this.SharedProps.Width;
			}
		}

		/// <summary>Brings an item up to date with the tool's properties.</summary>
		internal virtual void UpdateItem(ToolStripItem item)
		{
			SharedProps props = this.SharedProps;
			string caption = props.Caption ?? string.Empty;
			bool inMenu = item.Owner is ToolStripDropDown || item is ToolStripMenuItem;
			ToolDisplayStyle style = props.DisplayStyle;
			UltraToolbarBase toolbar = this.owner as UltraToolbarBase;
			if (style == ToolDisplayStyle.DefaultForToolType && toolbar != null)
				style = toolbar.Settings.ToolDisplayStyle;
			System.Drawing.Image image = props.AppearancesSmall.Appearance != null ? props.AppearancesSmall.Appearance.Image as System.Drawing.Image : null;
			item.Text = caption.Replace("&&", "\u0001").Replace("&", string.Empty).Replace("\u0001", "&");
			item.Image = image;
			// The caption's alignment: the tool's appearance, its appearance on a toolbar over it.
			HAlign hAlign = props.AppearancesSmall.Appearance.TextHAlign;
			VAlign vAlign = props.AppearancesSmall.Appearance.TextVAlign;
			Appearance onToolbar = inMenu ? null : props.AppearancesSmall.AppearanceOnToolbar;
			if (onToolbar != null && onToolbar.TextHAlign != HAlign.Default)
				hAlign = onToolbar.TextHAlign;
			if (onToolbar != null && onToolbar.TextVAlign != VAlign.Default)
				vAlign = onToolbar.TextVAlign;
			if (hAlign != HAlign.Default || vAlign != VAlign.Default)
				item.TextAlign = (System.Drawing.ContentAlignment)(1 << ((hAlign == HAlign.Left ? 0 : hAlign == HAlign.Right ? 2 : 1) + 4 * (vAlign == VAlign.Top ? 0 : vAlign == VAlign.Bottom ? 2 : 1)));
			if (!inMenu)
			{
				if (style == ToolDisplayStyle.TextOnlyAlways || image == null)
					item.DisplayStyle = ToolStripItemDisplayStyle.Text;
				else if (style == ToolDisplayStyle.ImageAndText)
					item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
				else
					item.DisplayStyle = ToolStripItemDisplayStyle.Image;
			}
			item.ToolTipText = string.IsNullOrEmpty(props.ToolTipText) ? null : props.ToolTipText;
			item.Enabled = props.Enabled;
			item.Visible = props.Visible;
			if (item is ToolStripMenuItem && props.Shortcut != Shortcut.None)
				((ToolStripMenuItem)item).ShortcutKeys = (Keys)props.Shortcut;
		}

		/// <summary>Brings every item of every instance of the tool up to date.</summary>
		internal void RefreshItems()
		{
			foreach (ToolBase tool in this.SharedProps.tools)
				foreach (ToolStripItem item in tool.items.ToArray())
					tool.UpdateItem(item);
		}

		/// <summary>The key of the tool.</summary>
		public override string ToString() { return this.key; }
	}
}
