// Stand-in for the missing rest of the control library: a cache of property values resolved from the application style.
using System;

namespace Infragistics.Win.AppStyling
{
	/// <summary>
	/// A cache of property values resolved from the application style, one slot for each property index;
	/// cleared when the style or the settings change.
	/// </summary>
	public class StylePropertyCache
	{
		private readonly object[] values;
		private readonly bool[] cached;

		/// <summary>Creates the cache with the number of slots.</summary>
		public StylePropertyCache( int count )
		{
			this.values = new object[count];
			this.cached = new bool[count];
		}

		/// <summary>The value cached in the slot; false when none is.</summary>
		public bool GetCachedValue( int index, out object value )
		{
			value = this.cached[index] ? this.values[index] : null;
			return this.cached[index];
		}

		/// <summary>Caches the value in the slot and returns it.</summary>
		public object CacheValue( int index, object value )
		{
			this.values[index] = value;
			this.cached[index] = true;
			return value;
		}

		/// <summary>Forgets all cached values.</summary>
		public void Reset()
		{
			Array.Clear( this.values, 0, this.values.Length );
			Array.Clear( this.cached, 0, this.cached.Length );
			this.ownerValues.Clear();
		}

		/// <summary>The properties an editor caches for each owner.</summary>
		public enum PropertyIds
		{
			/// <summary>The image of a text editor's overflow indicator.</summary>
			OverflowIndicatorImage,
		}

		private readonly System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<object, PropertyIds>, object> ownerValues =
			new System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<object, PropertyIds>, object>();

		/// <summary>The value cached for the owner's property; false when none is.</summary>
		public bool GetCachedProperty( Infragistics.Win.EmbeddableEditorOwnerBase owner, object ownerContext, PropertyIds property, out object value )
		{
			return this.ownerValues.TryGetValue( new System.Collections.Generic.KeyValuePair<object, PropertyIds>( owner, property ), out value );
		}

		/// <summary>Caches and returns the owner's property value: the value, or the default value when the value is the unset value (or null).</summary>
		public object CachePropertyValue( Infragistics.Win.EmbeddableEditorOwnerBase owner, object ownerContext, PropertyIds property, object value, object unsetValue, object defaultValue )
		{
			object resolved = value == null || object.Equals( value, unsetValue ) ? defaultValue : value;
			this.ownerValues[new System.Collections.Generic.KeyValuePair<object, PropertyIds>( owner, property )] = resolved;
			return resolved;
		}
	}
}
