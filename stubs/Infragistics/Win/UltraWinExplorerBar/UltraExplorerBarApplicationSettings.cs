// Stand-in for the missing rest of the control library: the saved settings of an explorer bar.
using System.Configuration;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The saved settings of an explorer bar, under its settings key: the layout as XML.</summary>
	internal class UltraExplorerBarApplicationSettings : ApplicationSettingsBase
	{
		internal UltraExplorerBarApplicationSettings(UltraExplorerBar bar, string settingsKey) : base(bar, settingsKey ?? string.Empty) { }

		/// <summary>The saved layout.</summary>
		[UserScopedSetting]
		public string Layout
		{
			get { return (string)this["Layout"]; }
			set { this["Layout"] = value; }
		}
	}
}
