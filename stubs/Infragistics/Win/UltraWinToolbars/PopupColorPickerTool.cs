// Stand-in for the missing rest of the control library: a tool that picks a colour.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>A tool that picks a colour; a click opens the colour dialog and raises ToolClick.</summary>
	public class PopupColorPickerTool : PopupToolBase
	{
		/// <summary>Creates a colour picker tool with a key.</summary>
		public PopupColorPickerTool(string key) : base(key) { }

		/// <summary>The picked colour.</summary>
		public Color SelectedColor { get; set; }

		/// <summary>The colour replaced in the tool's image by the picked colour.</summary>
		public Color ReplaceableColor { get; set; }

		/// <summary>Whether an automatic colour is offered.</summary>
		public bool ShowAutomaticColor { get; set; }

		/// <summary>Whether the transparent colour is offered.</summary>
		public bool ShowTransparentColor { get; set; }

		/// <summary>The automatic colour.</summary>
		public Color AutomaticColor { get; set; }

		internal override void OnClick()
		{
			if (!this.SharedProps.Enabled || !this.OnBeforeDropdown())
				return;
			using (ColorDialog dialog = new ColorDialog())
			{
				dialog.Color = this.SelectedColor;
				if (dialog.ShowDialog() != DialogResult.OK)
					return;
				this.SelectedColor = dialog.Color;
			}
			base.OnClick();
		}
	}
}
