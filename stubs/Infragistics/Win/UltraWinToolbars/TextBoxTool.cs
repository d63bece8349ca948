// Stand-in for the missing rest of the control library: a tool that edits text.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>A tool that edits a text; ToolValueChanged is raised when the text changes.</summary>
	public class TextBoxTool : ToolBase
	{
		private string text = string.Empty;

		/// <summary>Creates a text box tool with a key.</summary>
		public TextBoxTool(string key) : base(key) { }

		/// <summary>The text of the tool.</summary>
		public string Text
		{
			get { return this.text; }
			set
			{
				value = value ?? string.Empty;
				if (this.text == value)
					return;
				this.text = value;
				foreach (ToolStripItem item in this.items)
					if (item.Text != value)
						item.Text = value;
				UltraToolbarsManager manager = this.ToolbarsManager;
				if (manager != null)
					manager.OnToolValueChanged(new ToolEventArgs(this));
			}
		}

		internal override void OnClick()
		{
		}

		internal override ToolStripItem CreateItem(bool inMenu)
		{
			ToolStripTextBox box = new ToolStripTextBox();
			box.TextChanged += delegate { this.Text = box.Text; };
			return box;
		}

		internal override void UpdateItem(ToolStripItem item)
		{
			item.Enabled = this.SharedProps.Enabled;
			item.Visible = this.SharedProps.Visible;
			item.ToolTipText = this.SharedProps.ToolTipText;
			if (item.Text != this.text)
				item.Text = this.text;
		}
	}
}
