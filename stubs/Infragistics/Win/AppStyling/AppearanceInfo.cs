// Stand-in for the missing rest of the control library: the appearance settings of a style library resource.
using System.Collections.Generic;

namespace Infragistics.Win.AppStyling
{
	/// <summary>The appearance settings of a style library resource.</summary>
	public class AppearanceInfo
	{
		private readonly Dictionary<AppearancePropFlags, object> values = new Dictionary<AppearancePropFlags, object>();
		private AppearanceData data;

		/// <summary>The flags of the settings that are set.</summary>
		public AppearancePropFlags AppearanceFlags { get { return this.data.NonDefaultSettings; } }

		/// <summary>The resolved data.</summary>
		public AppearanceData Data { get { return this.data; } set { this.data = value; } }

		/// <summary>The value of a setting, or null.</summary>
		public object GetProperty(AppearancePropFlags property, bool resolve)
		{
			object value;
			return this.values.TryGetValue(property, out value) ? value : null;
		}

		/// <summary>Sets the value of a setting.</summary>
		public void SetProperty(AppearancePropFlags property, object value)
		{
			this.values[property] = value;
		}

		/// <summary>Copies the requested settings that are set into the data, and clears them from the request.</summary>
		public void MergeData(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			AppearanceData source = this.data;
			AppearanceData.MergeValues(ref appearance, ref source, ref requestedProps);
		}
	}
}
