// Stand-in for the missing rest of the control library: the group-by box above the grid where headers are dropped to group rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The group-by box above the grid where headers are dropped to group rows.
	/// </summary>
	[Serializable]
	public partial class GroupByBox : SubObjectBase, System.Runtime.Serialization.ISerializable
	{
		private bool hidden;

		/// <summary>Creates the box (shown).</summary>
		public GroupByBox()
		{
		}

		/// <summary>Reads the box of a saved layout: whether it is hidden.</summary>
		protected GroupByBox( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
		{
			this.hidden = info.GetBoolean( "Hidden" );
		}

		/// <summary>Writes whether the box is hidden into the saved layout.</summary>
		void System.Runtime.Serialization.ISerializable.GetObjectData( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
		{
			info.AddValue( "Hidden", this.hidden );
		}

		/// <summary>Whether the box is hidden, resolved.</summary>
		internal bool HiddenResolved { get { return this.hidden; } }

		/// <summary>Copies the settings of another group-by box.</summary>
		internal void InitializeFrom( GroupByBox source, PropertyCategories categories )
		{
			if ( source != null )
				this.Hidden = source.Hidden;
		}

		/// <summary>Whether the box is hidden.</summary>
		public bool Hidden { get { return this.hidden; } set { if ( this.hidden != value ) { this.hidden = value; this.NotifyPropChange( PropertyIds.Hidden ); } } }
	}
}
