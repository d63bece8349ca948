// Stand-in for the missing rest of the control library: the visible owners of a calendar info.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The owners of a calendar info that are visible, in the order of the Owners collection (the unassigned owner first when visible).</summary>
	public class VisibleOwnersCollection : IEnumerable<Owner>
	{
		private UltraCalendarInfo calendarInfo;

		internal VisibleOwnersCollection( UltraCalendarInfo calendarInfo )
		{
			this.calendarInfo = calendarInfo;
		}

		private List<Owner> Items
		{
			get
			{
				List<Owner> list = new List<Owner>();
				OwnersCollection owners = this.calendarInfo.Owners;
				if ( owners.UnassignedOwner.Visible && owners.Count == 0 )
					list.Add( owners.UnassignedOwner );
				for ( int i = 0; i < owners.Count; i++ )
					if ( owners[ i ].Visible )
						list.Add( owners[ i ] );
				return list;
			}
		}

		/// <summary>Number of visible owners.</summary>
		public int Count
		{
			get { return this.Items.Count; }
		}

		/// <summary>The visible owner at the index.</summary>
		public Owner this[ int index ]
		{
			get { return this.Items[ index ]; }
		}

		/// <summary>Index of a visible owner, or -1.</summary>
		public int IndexOf( Owner owner )
		{
			return this.Items.IndexOf( owner );
		}

		/// <summary>A number that changes whenever the set or order of the visible owners changes.</summary>
		internal int Version
		{
			get
			{
				int version = 17;
				foreach ( Owner owner in this.Items )
					version = unchecked( version * 31 + owner.GetHashCode() );
				return version;
			}
		}

		/// <summary>The visible owners as an array.</summary>
		public Owner[] All
		{
			get { return this.Items.ToArray(); }
		}

		/// <summary>Enumerates the visible owners.</summary>
		public IEnumerator<Owner> GetEnumerator()
		{
			return this.Items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
	}
}
