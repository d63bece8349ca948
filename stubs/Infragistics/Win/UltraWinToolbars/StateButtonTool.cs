// Stand-in for the missing rest of the control library: a button tool that keeps a checked state.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// A button that keeps a checked state, shared by all instances of the tool. A click flips the
	/// state (in an option set it checks the tool and clears the others) and raises ToolClick.
	/// </summary>
	public class StateButtonTool : ToolBase
	{
		private bool isChecked;
		private string optionSetKey;

		/// <summary>Creates a state button tool with a key.</summary>
		public StateButtonTool(string key) : base(key) { }

		/// <summary>Creates a state button tool with a key, in the option set with the given key (empty for none).</summary>
		public StateButtonTool(string key, string optionSetKey) : base(key) { this.optionSetKey = optionSetKey; }

		/// <summary>How the state is shown in a menu.</summary>
		public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }

		/// <summary>The key of the option set the tool belongs to.</summary>
		public string OptionSetKey
		{
			get { StateButtonTool root = this.Root; return root != this ? root.OptionSetKey : this.optionSetKey; }
			set { this.optionSetKey = value; }
		}

		/// <summary>The option set the tool belongs to, or null.</summary>
		public OptionSet OptionSet
		{
			get
			{
				UltraToolbarsManager manager = this.ToolbarsManager;
				string setKey = this.OptionSetKey;
				if (manager == null || string.IsNullOrEmpty(setKey) || !manager.OptionSets.Exists(setKey))
					return null;
				return manager.OptionSets[setKey];
			}
			set { this.OptionSetKey = value != null ? value.Key : null; }
		}

		/// <summary>How the state button shows on a toolbar.</summary>
		public StateButtonToolbarDisplayStyle ToolbarDisplayStyle { get; set; }

		/// <summary>Whether the tool is checked; setting it raises ToolClick when the state changes.</summary>
		public bool Checked
		{
			get { StateButtonTool root = this.Root; return root != this ? root.Checked : this.isChecked; }
			set { this.SetChecked(value, true); }
		}

		/// <summary>Sets the state, keeping an option set to one checked tool.</summary>
		internal void SetChecked(bool value, bool raiseClick)
		{
			StateButtonTool root = this.Root;
			if (root != this)
			{
				root.SetChecked(value, raiseClick);
				return;
			}
			if (this.isChecked == value)
				return;
			OptionSet set = this.OptionSet;
			if (!value && set != null && !set.AllowAllUp)
				return;
			this.isChecked = value;
			if (value && set != null && this.manager != null)
			{
				foreach (ToolBase tool in this.manager.Tools)
				{
					StateButtonTool other = tool as StateButtonTool;
					if (other != null && other != this && other.isChecked && other.OptionSetKey == this.OptionSetKey)
					{
						// The set keeps one tool checked, so the other one is cleared even when
						// the set does not allow all tools up.
						other.isChecked = false;
						other.RefreshItems();
						if (raiseClick)
							this.manager.OnToolClick(new ToolClickEventArgs(other, null));
					}
				}
			}
			this.RefreshItems();
			if (raiseClick && this.manager != null)
				this.manager.OnToolClick(new ToolClickEventArgs(this, null));
		}

		/// <summary>Sets the state without raising ToolClick.</summary>
		public void InitializeChecked(bool value) { this.SetChecked(value, false); }

		private StateButtonTool Root
		{
			get
			{
				StateButtonTool root = this.RootTool as StateButtonTool;
				return root ?? this;
			}
		}

		internal override void OnClick()
		{
			if (!this.SharedProps.Enabled)
				return;
			this.SetChecked(!this.Checked, true);
		}

		internal override void UpdateItem(ToolStripItem item)
		{
			base.UpdateItem(item);
			if (item is ToolStripButton)
				((ToolStripButton)item).Checked = this.Checked;
			else if (item is ToolStripMenuItem)
				((ToolStripMenuItem)item).Checked = this.Checked;
		}
	}
}
