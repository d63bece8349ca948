// Stand-in for the missing rest of the control library: the child buttons that show an editor's button collections.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// Shows the buttons of an editor's ButtonsLeft/ButtonsRight as child buttons docked at its sides,
	/// and routes their clicks to the editor.
	/// </summary>
	internal class EditorButtonStrip
	{
		private readonly Control owner;
		private readonly EditorButtonsCollection buttons;
		private readonly DockStyle side;
		private readonly Panel panel = new Panel();

		/// <summary>A click on a push button.</summary>
		public Action<EditorButtonBase> ButtonClick;

		/// <summary>A click on a spin button (true for down).</summary>
		public Action<SpinEditorButton, SpinButtonItem> SpinClick;

		/// <summary>Asked before a drop-down opens; returns false to cancel.</summary>
		public Func<DropDownEditorButton, bool> BeforeDropDown;

		public EditorButtonStrip(Control owner, EditorButtonsCollection buttons, DockStyle side)
		{
			this.owner = owner;
			this.buttons = buttons;
			this.side = side;
			this.panel.Dock = side;
			this.panel.Width = 0;
			this.panel.Cursor = Cursors.Default;
			buttons.Changed += delegate { this.Rebuild(); };
		}

		/// <summary>Re-creates the child buttons.</summary>
		public void Rebuild()
		{
			this.panel.Controls.Clear();
			int width = 0;
			int height = Math.Max(this.owner.ClientSize.Height, 16);
			for (int i = this.buttons.Count - 1; i >= 0; i--)
			{
				EditorButtonBase b = this.buttons[i];
				b.Owner = this.owner;
				b.Changed -= this.OnButtonChanged;
				b.Changed += this.OnButtonChanged;
				if (!b.Visible)
					continue;
				int w = b.Width > 0 ? b.Width : 18;
				if (b is SpinEditorButton)
				{
					SpinEditorButton spin = (SpinEditorButton)b;
					Button up = this.MakeButton("\u25B2", w, height / 2, b.Enabled);
					Button down = this.MakeButton("\u25BC", w, height - height / 2, b.Enabled);
					up.Dock = DockStyle.Top;
					up.Tag = b;
					down.Tag = b;
					down.Dock = DockStyle.Fill;
					up.Click += delegate { if (this.SpinClick != null) this.SpinClick(spin, SpinButtonItem.PreviousItem); };
					down.Click += delegate { if (this.SpinClick != null) this.SpinClick(spin, SpinButtonItem.NextItem); };
					Panel pair = new Panel();
					pair.Width = w;
					pair.Dock = DockStyle.Left;
					pair.Controls.Add(down);
					pair.Controls.Add(up);
					this.panel.Controls.Add(pair);
				}
				else
				{
					string caption = b is DropDownEditorButton ? "\u25BC" : ((EditorButton)b).Text;
					Button button = this.MakeButton(caption, w, height, b.Enabled);
					if (b.Appearance != null && b.Appearance.Image is Image)
						button.Image = (Image)b.Appearance.Image;
					button.Dock = DockStyle.Left;
					button.Tag = b;
					button.Click += delegate { this.OnClick(b); };
					this.panel.Controls.Add(button);
				}
				width += w;
			}
			this.panel.Width = width;
			if (this.panel.Parent == null && width > 0)
				this.owner.Controls.Add(this.panel);
		}

		private void OnButtonChanged(object sender, EventArgs e)
		{
			this.Rebuild();
		}

		private Button MakeButton(string text, int width, int height, bool enabled)
		{
			Button button = new Button();
			button.Text = text ?? string.Empty;
			button.Width = width;
			button.Height = height;
			button.Enabled = enabled;
			button.TabStop = false;
			button.FlatStyle = FlatStyle.System;
			button.Font = new Font(FontFamily.GenericSansSerif, 6f);
			return button;
		}

		private void OnClick(EditorButtonBase b)
		{
			DropDownEditorButton dd = b as DropDownEditorButton;
			if (dd != null)
			{
				if (this.BeforeDropDown == null || this.BeforeDropDown(dd))
					dd.DropDown();
				return;
			}
			if (this.ButtonClick != null)
				this.ButtonClick(b);
		}
	}
}
