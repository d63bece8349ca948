// Stand-in for the missing rest of the control library: gives the owners of a calendar info their Outlook 2007 style colors.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Gives each owner of a calendar info a base color, in turn from a fixed palette.</summary>
	internal class Outlook2007ColorSchemeManager
	{
		private static readonly Color[] Palette = new Color[] {
			Color.FromArgb( 141, 174, 217 ), Color.FromArgb( 143, 188, 139 ), Color.FromArgb( 222, 163, 138 ),
			Color.FromArgb( 172, 152, 211 ), Color.FromArgb( 218, 206, 122 ), Color.FromArgb( 126, 192, 201 ),
			Color.FromArgb( 214, 140, 171 ), Color.FromArgb( 168, 176, 118 ) };

		private UltraCalendarInfo calendarInfo;
		private Dictionary<Owner, Color> colors = new Dictionary<Owner, Color>();
		private bool isDirty = true;

		internal Outlook2007ColorSchemeManager( UltraCalendarInfo calendarInfo )
		{
			this.calendarInfo = calendarInfo;
		}

		/// <summary>Set when the owners changed; the colors are given again on next use.</summary>
		internal bool IsDirty
		{
			get { return this.isDirty; }
			set { this.isDirty = value; }
		}

		/// <summary>The base color of the owner.</summary>
		internal Color GetBaseColor( Owner owner )
		{
			if ( this.isDirty )
			{
				this.colors.Clear();
				OwnersCollection owners = this.calendarInfo.Owners;
				this.colors[ owners.UnassignedOwner ] = Palette[ 0 ];
				for ( int i = 0; i < owners.Count; i++ )
					this.colors[ owners[ i ] ] = Palette[ i % Palette.Length ];
				this.isDirty = false;
			}
			Color color;
			return owner != null && this.colors.TryGetValue( owner, out color ) ? color : Palette[ 0 ];
		}
	}
}
