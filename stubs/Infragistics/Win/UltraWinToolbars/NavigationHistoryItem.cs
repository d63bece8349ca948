// Stand-in for the missing rest of the control library: an item of the navigation history.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>A place in the navigation history: a caption and the data to return to it.</summary>
	public class NavigationHistoryItem
	{
		/// <summary>Creates an item with a caption and data.</summary>
		public NavigationHistoryItem(string text, object tag)
		{
			this.Text = text;
			this.Tag = tag;
		}

		/// <summary>The caption of the item.</summary>
		public string Text { get; set; }

		/// <summary>The data of the item.</summary>
		public object Tag { get; set; }

		/// <summary>The caption of the item.</summary>
		public override string ToString() { return this.Text; }
	}
}
