// Stand-in for the missing rest of the control library: holds strings that replace the library's own resource strings.
using System;
using System.Collections.Generic;

namespace Infragistics.Shared
{
	/// <summary>Holds strings that replace the library's own resource strings, by resource name.</summary>
	public class ResourceCustomizer
	{
		private readonly Dictionary<string, string> strings = new Dictionary<string, string>();

		/// <summary>Replaces the resource string of the name (null removes the replacement).</summary>
		public void SetCustomizedString( string name, string value )
		{
			lock ( this.strings )
			{
				if ( value == null )
					this.strings.Remove( name );
				else
					this.strings[ name ] = value;
			}
		}

		/// <summary>The replacement of the resource string of the name, or null.</summary>
		public string GetCustomizedString( string name )
		{
			string value;
			lock ( this.strings )
				return name != null && this.strings.TryGetValue( name, out value ) ? value : null;
		}

		/// <summary>Removes all replacements.</summary>
		public void ResetAllCustomizedStrings()
		{
			lock ( this.strings )
				this.strings.Clear();
		}
	}
}
