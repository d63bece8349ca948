// Stand-in for the missing rest of the control library: the settings of an editor's drop-down list with check boxes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win
{
	/// <summary>
	/// The settings of an editor's drop-down list with check boxes.
	/// </summary>
	public class EditorCheckedListSettings : Infragistics.Shared.SubObjectBase
	{
		/// <summary>Creates the settings.</summary>
		public EditorCheckedListSettings() { }

		/// <summary>Creates the settings from serialized data.</summary>
		protected EditorCheckedListSettings( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context ) { }

		/// <summary>Where the editor's value comes from (the selected item, or the checked items).</summary>
		public EditorWithComboValueSource EditorValueSource { get; set; }

		/// <summary>The text between the checked items' texts (null: the culture's list separator).</summary>
		public string ListSeparator { get; set; }

		/// <summary>The list separator in use: the set one, else the culture's list separator followed by a space.</summary>
		public string ListSeparatorResolved
		{
			get { return !string.IsNullOrEmpty( this.ListSeparator ) ? this.ListSeparator : System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator + " "; }
		}

		/// <summary>Writes the settings for serialization.</summary>
		protected virtual void GetObjectData( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
		{
			info.AddValue( "EditorValueSource", this.EditorValueSource );
			if ( this.ListSeparator != null )
				info.AddValue( "ListSeparator", this.ListSeparator );
		}
	}
}
