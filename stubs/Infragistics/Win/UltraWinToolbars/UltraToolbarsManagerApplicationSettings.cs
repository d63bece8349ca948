// Stand-in for the missing rest of the control library: the saved settings of a toolbars manager.
using System.Configuration;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The saved settings of a toolbars manager, under its settings key: the layout as bytes or XML.</summary>
	internal class UltraToolbarsManagerApplicationSettings : ApplicationSettingsBase
	{
		/// <summary>The settings under the key (not through the manager's site, which a form's manager has none of).</summary>
		internal UltraToolbarsManagerApplicationSettings(UltraToolbarsManager manager, string settingsKey) : base(settingsKey ?? string.Empty) { }

		/// <summary>The saved layout in binary form.</summary>
		[UserScopedSetting]
		public byte[] BinaryData
		{
			get { return (byte[])this["BinaryData"]; }
			set { this["BinaryData"] = value; }
		}

		/// <summary>The saved layout as XML.</summary>
		[UserScopedSetting]
		public string XmlData
		{
			get { return (string)this["XmlData"]; }
			set { this["XmlData"] = value; }
		}
	}
}
