// Stand-in for the missing rest of the control library: the horizontal scroll settings of a timeline view (how far a small and a large scroll move).
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>The horizontal scroll settings of a timeline view: how far a small and a large scroll move.</summary>
	public class HorizontalScrollSettings : SubObjectBase
	{

		private TimeSpan smallChange = TimeSpan.Zero;

		/// <summary>The span a small scroll moves; zero lets the view decide.</summary>
		public TimeSpan SmallChange
		{
			get { return this.smallChange; }
			set
			{
				if ( object.Equals( value, this.smallChange ) )
					return;
				this.smallChange = value;
				this.NotifyPropChange( "SmallChange" );
			}
		}

		private TimeSpan largeChange = TimeSpan.Zero;

		/// <summary>The span a large scroll moves; zero lets the view decide.</summary>
		public TimeSpan LargeChange
		{
			get { return this.largeChange; }
			set
			{
				if ( object.Equals( value, this.largeChange ) )
					return;
				this.largeChange = value;
				this.NotifyPropChange( "LargeChange" );
			}
		}

		private int smallChangeMonth = 0;

		/// <summary>The months a small scroll moves for a month interval; zero lets the view decide.</summary>
		public int SmallChangeMonth
		{
			get { return this.smallChangeMonth; }
			set
			{
				if ( object.Equals( value, this.smallChangeMonth ) )
					return;
				this.smallChangeMonth = value;
				this.NotifyPropChange( "SmallChangeMonth" );
			}
		}

		private int largeChangeMonth = 0;

		/// <summary>The months a large scroll moves for a month interval; zero lets the view decide.</summary>
		public int LargeChangeMonth
		{
			get { return this.largeChangeMonth; }
			set
			{
				if ( object.Equals( value, this.largeChangeMonth ) )
					return;
				this.largeChangeMonth = value;
				this.NotifyPropChange( "LargeChangeMonth" );
			}
		}

		private int smallChangeYear = 0;

		/// <summary>The years a small scroll moves for a year interval; zero lets the view decide.</summary>
		public int SmallChangeYear
		{
			get { return this.smallChangeYear; }
			set
			{
				if ( object.Equals( value, this.smallChangeYear ) )
					return;
				this.smallChangeYear = value;
				this.NotifyPropChange( "SmallChangeYear" );
			}
		}

		private int largeChangeYear = 0;

		/// <summary>The years a large scroll moves for a year interval; zero lets the view decide.</summary>
		public int LargeChangeYear
		{
			get { return this.largeChangeYear; }
			set
			{
				if ( object.Equals( value, this.largeChangeYear ) )
					return;
				this.largeChangeYear = value;
				this.NotifyPropChange( "LargeChangeYear" );
			}
		}

		/// <summary>Whether any setting is set.</summary>
		public override bool ShouldSerialize()
		{
			return this.smallChange != TimeSpan.Zero || this.largeChange != TimeSpan.Zero || this.smallChangeMonth != 0 ||
				this.largeChangeMonth != 0 || this.smallChangeYear != 0 || this.largeChangeYear != 0 || base.ShouldSerialize();
		}

		/// <summary>Clears every setting.</summary>
		public override void Reset()
		{
			this.smallChange = this.largeChange = TimeSpan.Zero;
			this.smallChangeMonth = this.largeChangeMonth = this.smallChangeYear = this.largeChangeYear = 0;
			base.Reset();
			this.NotifyPropChange( "Reset" );
		}
	}
}
