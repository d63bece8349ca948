using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win
{	
	/// <summary>
	/// An implementation of the Timer class that supports aborting abnormally
	/// when set to active.
	/// </summary>
	internal sealed class WinTimer : System.Windows.Forms.Timer
	{
		internal WinTimer(System.ComponentModel.IContainer container) : base(container)	{}

		internal WinTimer() : base() {}

		public override bool Enabled
		{
			get 
			{ 
				return base.Enabled;
			}
			set 
			{
				// If an exception is thrown within a windows message, then .NET stops processing any
				// further messages. There is this bug in Windows XP (SP1 and SP2) where when you
				// change Windows color scheme (Display Properties), a Win timer ticks and throws
				// a bakc to back exception which causes .NET to stop processing further windows
				// messages which causes windows xp to stop repainting windows and become non-responsive
				// in some cases. So we put a hack to not throw any exception if the Enabled is set
				// to true by our code within our Timer_Tick handler. Having wrapped it in try-catch
				// is the best thing to do.
				// 
				try
				{
					// The counter is raised before the set and lowered in finally, so it stays
					// balanced even when the set throws.
					Utilities.inWinTimerSetEnabled++;
					base.Enabled = value;
				}
				catch
				{
				}
				finally
				{
					Utilities.inWinTimerSetEnabled--;
				}
			}
		}
	}
}
