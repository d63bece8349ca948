// Stand-in for the missing rest of the control library: named values attached to a report element.
using System.Collections.Generic;

namespace Infragistics.Documents.Report
{
	/// <summary>Named values attached to an element (such as its position in a panel).</summary>
	internal class PropertyCollection
	{
		private Dictionary<string, object> values = new Dictionary<string, object>();

		/// <summary>Sets the value.</summary>
		public void SetValue( string name, object value )
		{
			this.values[name] = value;
		}

		/// <summary>The value, or the default when not set.</summary>
		public T GetValue<T>( string name, T defaultValue )
		{
			object value;
			return this.values.TryGetValue( name, out value ) && value is T ? (T)value : defaultValue;
		}
	}
}
