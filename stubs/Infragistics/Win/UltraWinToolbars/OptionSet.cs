// Stand-in for the missing rest of the control library: a set of state buttons of which one is checked.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>A set of state buttons of which one at most is checked.</summary>
	public class OptionSet
	{
		/// <summary>Creates an option set with a key.</summary>
		public OptionSet(string key) { this.Key = key; }

		/// <summary>The key of the set.</summary>
		public string Key { get; set; }

		/// <summary>Whether all tools of the set may be unchecked.</summary>
		public bool AllowAllUp { get; set; } = true;
	}
}
