// Stand-in for the missing rest of the control library: the rest of the timeline view that the program calls and no part holds (public BeginInit and EndInit).
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The rest of the timeline view: the public BeginInit and EndInit a designer-made form calls.</summary>
	public partial class UltraTimelineView
	{
		/// <summary>Starts a batch of property settings (ISupportInitialize.BeginInit).</summary>
		public void BeginInit()
		{
			( (ISupportInitialize)this ).BeginInit();
		}

		/// <summary>Ends a batch of property settings and measures the view again (ISupportInitialize.EndInit).</summary>
		public void EndInit()
		{
			( (ISupportInitialize)this ).EndInit();
		}
	}
}
