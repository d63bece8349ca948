// Stand-in for the missing rest of the control library: the base of the panes of a dock manager.
using System;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>A pane of a dock manager: a key, a caption, a size and whether it is closed.</summary>
	public abstract class DockablePaneBase : KeyedSubObjectBase
	{
		private string text;
		private bool closed;
		private PaneSettings settings;
		internal DockableGroupPane parentGroup;
		internal UltraDockManager manager;

		/// <summary>Creates a pane.</summary>
		protected DockablePaneBase() { }

		/// <summary>Creates a pane with an id.</summary>
		protected DockablePaneBase(Guid id) { this.Id = id; }

		/// <summary>The id of the pane.</summary>
		public Guid Id { get; private set; }

		/// <summary>The caption of the pane.</summary>
		public string Text
		{
			get { return this.text ?? this.Key; }
			set { this.text = value; this.OnTextChanged(); }
		}

		/// <summary>The size of the pane.</summary>
		public Size Size { get; set; }

		/// <summary>The settings of the pane.</summary>
		public PaneSettings Settings { get { return this.settings ?? (this.settings = new PaneSettings()); } }

		/// <summary>Whether the pane is docked or floating.</summary>
		public DockedState DockedState { get; internal set; }

		/// <summary>Whether the pane is pinned.</summary>
		public bool Pinned { get; set; } = true;

		/// <summary>Whether the pane is closed (hidden).</summary>
		public bool Closed
		{
			get { return this.closed; }
			set
			{
				if (this.closed == value)
					return;
				this.closed = value;
				this.OnClosedChanged();
			}
		}

		/// <summary>Whether the pane is shown.</summary>
		public bool IsVisible { get { return !this.closed && (this.parentGroup == null || this.parentGroup.IsVisible); } }

		/// <summary>The group that holds the pane.</summary>
		public DockableGroupPane Parent { get { return this.parentGroup; } }

		/// <summary>The dock manager of the pane.</summary>
		public UltraDockManager Manager
		{
			get { return this.manager ?? (this.parentGroup != null ? this.parentGroup.Manager : null); }
		}

		/// <summary>Whether the pane sits in a group.</summary>
		internal bool HasParent { get { return this.parentGroup != null; } }

		/// <summary>Ties the pane to a dock manager.</summary>
		internal virtual void InitControl(UltraDockManager manager) { this.manager = manager; }

		/// <summary>The element of the pane.</summary>
		public virtual UIElement Element { get { return null; } }

		/// <summary>Shows the pane.</summary>
		public void Show() { this.Closed = false; }

		/// <summary>Hides the pane.</summary>
		public void Close() { this.Closed = true; }

		/// <summary>Called when the pane is closed or shown.</summary>
		protected virtual void OnClosedChanged() { }

		/// <summary>Whether the pane is docked but not pinned (it slides out from its side).</summary>
		internal bool IsUnpinned { get { return !this.Pinned && this.DockedState == DockedState.Docked; } }

		/// <summary>Whether the InitializePane event was raised for the pane.</summary>
		internal bool IsInitialized { get; set; }

		/// <summary>Whether the manager made the pane itself (not the form's code).</summary>
		internal bool AutomaticallyGenerated { get; set; }

		/// <summary>The dock area the pane sits in (itself for a dock area), or null.</summary>
		internal DockAreaPane DockAreaPane
		{
			get
			{
				for (DockablePaneBase pane = this; pane != null; pane = pane.parentGroup)
					if (pane is DockAreaPane)
						return (DockAreaPane)pane;
				return null;
			}
		}

		/// <summary>Whether a group that holds the pane is closed.</summary>
		internal bool IsAncestorClosed
		{
			get
			{
				for (DockableGroupPane group = this.parentGroup; group != null; group = group.parentGroup)
					if (group.Closed)
						return true;
				return false;
			}
		}

		/// <summary>Whether the pane is (or holds) the manager's active pane.</summary>
		public virtual bool IsActive { get { return false; } }

		/// <summary>Shows the pane and makes it the active one.</summary>
		public virtual void Activate() { this.Closed = false; }

		/// <summary>Called when the caption changes.</summary>
		protected virtual void OnTextChanged() { }
	}
}
