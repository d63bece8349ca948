// Stand-in for the missing rest of the control library: a button at the right of a navigation bar.
namespace Infragistics.Win.Misc
{
	/// <summary>A button shown at the right of a navigation bar.</summary>
	public class UltraNavigationBarActionButton : Infragistics.Shared.KeyedSubObjectBase
	{
		/// <summary>Creates a button.</summary>
		public UltraNavigationBarActionButton() { }

		/// <summary>Creates a button with a key.</summary>
		public UltraNavigationBarActionButton(string key) : base(key) { }

		/// <summary>Gets or sets the tooltip text.</summary>
		public string ToolTipText { get; set; } = string.Empty;

		/// <summary>Gets or sets the image.</summary>
		public object Image { get; set; }

		/// <summary>Gets or sets whether the button is shown.</summary>
		public bool Visible { get; set; } = true;
	}
}
