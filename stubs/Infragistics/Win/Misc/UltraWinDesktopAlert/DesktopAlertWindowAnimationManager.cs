// Stand-in for the missing rest of the control library: shows a desktop alert window and closes it after its delay.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc.UltraWinDesktopAlert
{
	/// <summary>
	/// Shows a window at its location (the "animation" is shown at once) and runs the auto-close timer.
	/// </summary>
	internal class DesktopAlertWindowAnimationManager : IDisposable
	{
		private readonly UltraDesktopAlertWindowInfo info;
		private Timer autoCloseTimer;
		private bool closeRequested;

		public DesktopAlertWindowAnimationManager(UltraDesktopAlertWindowInfo info) { this.info = info; }

		/// <summary>Gets or sets the window's screen location.</summary>
		public Point Location { get; set; }

		/// <summary>Gets whether an animation runs (never: windows are shown at once).</summary>
		public bool IsAnimating { get { return false; } }

		/// <summary>Gets whether the manager is disposed.</summary>
		public bool IsDisposed { get; private set; }

		/// <summary>Gets the image of the window used while animating.</summary>
		public Bitmap WindowImage { get; private set; }

		/// <summary>Gets the offset of the window image while animating.</summary>
		public Point WindowOriginOffset { get { return Point.Empty; } }

		/// <summary>Works out where the window goes.</summary>
		public void CreateWindowImage()
		{
			this.Location = this.info.ScreenLocation;
		}

		/// <summary>Shows the window and starts the auto-close timer.</summary>
		public void Start(AnimationSequence sequence)
		{
			UltraDesktopAlertWindow window = this.info.UltraDesktopAlertWindow;
			if (window == null)
				return;
			window.MoveWindow(this.Location);
			window.ShowWindow();
			this.InitializeAutoCloseTimer(true);
		}

		/// <summary>Stops the animation; a timer-driven close then finishes.</summary>
		public void Stop()
		{
			this.StopTimer();
			this.closeRequested = true;
		}

		/// <summary>Starts (or stops) the auto-close timer, per the window's settings.</summary>
		public void InitializeAutoCloseTimer(bool start)
		{
			this.StopTimer();
			if (!start || !this.info.AutoCloseResolved)
				return;
			this.autoCloseTimer = new Timer();
			this.autoCloseTimer.Interval = Math.Max(1, this.info.DesktopAlertPropertyCache.AutoCloseDelay);
			this.autoCloseTimer.Tick += this.OnAutoCloseTimerTick;
			this.autoCloseTimer.Start();
		}

		private void OnAutoCloseTimerTick(object sender, EventArgs e)
		{
			this.StopTimer();
			this.closeRequested = false;
			this.info.BeforeCloseHelper(DesktopAlertCloseReason.AutoCloseTimerElapsed);
			if (this.closeRequested && !this.info.IsDisposed)
				this.info.AfterCloseHelper();
		}

		private void StopTimer()
		{
			if (this.autoCloseTimer != null)
			{
				this.autoCloseTimer.Stop();
				this.autoCloseTimer.Dispose();
				this.autoCloseTimer = null;
			}
		}

		public void Dispose()
		{
			this.StopTimer();
			this.IsDisposed = true;
		}
	}
}
