// Stand-in for the missing rest of the control library: the appearances of explorer bar items.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The appearances of items (their image among them).</summary>
	public class ItemAppearances
	{
		private Appearance appearance;

		/// <summary>The appearance.</summary>
		public Appearance Appearance { get { return this.appearance ?? (this.appearance = new Appearance()); } set { this.appearance = value; } }

		internal bool HasAppearance { get { return this.appearance != null; } }
	}
}
