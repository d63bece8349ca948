// Stand-in for the missing rest of the control library: a component that shows small alert windows at the edge of the screen.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc.UltraWinDesktopAlert;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// Shows desktop alert windows: each <see cref="Show(UltraDesktopAlertShowWindowInfo)"/> opens a small
	/// top-most window at the edge of the screen, closed by its close button, by code or after a delay.
	/// </summary>
	public class UltraDesktopAlert : Component, System.ComponentModel.ISupportInitialize
	{
		private readonly DesktopAlertButtonsCollectionBase visibleAlertButtons = new DesktopAlertButtonsCollectionBase();
		private AppearanceBase appearance;

		/// <summary>Creates a component.</summary>
		public UltraDesktopAlert()
		{
			this.WindowInfoManager = new DesktopAlertWindowInfoManager();
			this.EventManager = new DesktopAlertEventManager(this);
			this.AppearanceManager = new DesktopAlertAppearanceManager(this);
		}

		/// <summary>Creates a component in a component container.</summary>
		public UltraDesktopAlert(IContainer container) : this() { if (container != null) container.Add(this); }

		/// <summary>Raised before a window closes.</summary>
		public event DesktopAlertClosingHandler DesktopAlertClosing;

		/// <summary>Raised after a window has closed.</summary>
		public event DesktopAlertClosedHandler DesktopAlertClosed;

		/// <summary>Gets or sets the appearance of the windows.</summary>
		public AppearanceBase Appearance
		{
			get { if (this.appearance == null) this.appearance = new Infragistics.Win.Appearance(); return this.appearance; }
			set { this.appearance = value; }
		}

		/// <summary>Gets or sets whether windows can be dragged.</summary>
		public DefaultableBoolean AllowMove { get; set; }

		/// <summary>Gets or sets whether windows close by themselves after <see cref="AutoCloseDelay"/>.</summary>
		public DefaultableBoolean AutoClose { get; set; }

		/// <summary>Gets or sets the time before a window closes by itself, in milliseconds.</summary>
		public int AutoCloseDelay { get; set; } = 7000;

		/// <summary>Gets or sets the scroll direction of the closing animation.</summary>
		public AnimationScrollDirection AnimationScrollDirectionAutoClose { get; set; }

		/// <summary>Gets or sets the scroll direction of the showing animation.</summary>
		public AnimationScrollDirection AnimationScrollDirectionShow { get; set; }

		/// <summary>Gets or sets the animation speed.</summary>
		public AnimationSpeed AnimationSpeed { get; set; }

		/// <summary>Gets or sets the closing animation.</summary>
		public AnimationStyle AnimationStyleAutoClose { get; set; }

		/// <summary>Gets or sets the showing animation.</summary>
		public AnimationStyle AnimationStyleShow { get; set; }

		/// <summary>Gets or sets whether the close button is shown.</summary>
		public DefaultableBoolean CloseButtonVisible { get; set; }

		/// <summary>Gets or sets whether the drop-down button is shown.</summary>
		public DefaultableBoolean DropDownButtonVisible { get; set; }

		/// <summary>Gets or sets the draw filter.</summary>
		public IUIElementDrawFilter DrawFilter { get; set; }

		/// <summary>Gets or sets the size images are shown at.</summary>
		public Size ImageSize { get; set; }

		/// <summary>Gets or sets how several windows are shown.</summary>
		public MultipleWindowDisplayStyle MultipleWindowDisplayStyle { get; set; }

		/// <summary>Gets or sets the windows' opacity.</summary>
		public float Opacity { get; set; } = 1f;

		/// <summary>Gets or sets the look of the windows.</summary>
		public DesktopAlertStyle Style { get; set; }

		/// <summary>Gets or sets how text is rendered.</summary>
		public TextRenderingMode TextRenderingMode { get; set; }

		/// <summary>Gets or sets whether the caption is a link.</summary>
		public DefaultableBoolean TreatCaptionAsLink { get; set; }

		/// <summary>Gets or sets whether the footer text is a link.</summary>
		public DefaultableBoolean TreatFooterTextAsLink { get; set; }

		/// <summary>Gets or sets whether the text is a link.</summary>
		public DefaultableBoolean TreatTextAsLink { get; set; }

		/// <summary>Gets the buttons shown on the windows.</summary>
		public DesktopAlertButtonsCollectionBase VisibleAlertButtons { get { return this.visibleAlertButtons; } }

		/// <summary>Gets the component's application-styling role.</summary>
		public object ComponentRole
		{
			get { if (this.componentRole == null) this.componentRole = new UltraDesktopAlertRole(this); return this.componentRole; }
		}
		private UltraDesktopAlertRole componentRole;

		internal bool AllowMoveResolved
		{
			get { return this.AllowMove != DefaultableBoolean.False; }
		}

		internal DesktopAlertWindowInfoManager WindowInfoManager { get; private set; }

		internal DesktopAlertEventManager EventManager { get; private set; }

		internal DesktopAlertAppearanceManager AppearanceManager { get; private set; }

		internal bool IsOffice2007Style
		{
			get { return this.Style == DesktopAlertStyle.Default || this.Style == DesktopAlertStyle.Office2007; }
		}

		/// <summary>Gets whether any window is open.</summary>
		public bool IsOpen { get { return this.WindowInfoManager.WindowInfoList.Count > 0; } }

		/// <summary>Opens a window showing a caption and text.</summary>
		public UltraDesktopAlertWindowInfo Show(string caption, string text)
		{
			return this.Show(new UltraDesktopAlertShowWindowInfo(caption, text));
		}

		/// <summary>Opens a window showing what the show info holds, and returns its window info.</summary>
		public UltraDesktopAlertWindowInfo Show(UltraDesktopAlertShowWindowInfo showWindowInfo)
		{
			UltraDesktopAlertWindowInfo info = new UltraDesktopAlertWindowInfo(this, showWindowInfo);
			info.Show();
			return info;
		}

		/// <summary>Closes all windows.</summary>
		public void CloseAll()
		{
			this.WindowInfoManager.CloseAll();
		}

		internal void RaiseDesktopAlertClosing(DesktopAlertClosingEventArgs e)
		{
			if (this.DesktopAlertClosing != null)
				this.DesktopAlertClosing(this, e);
		}

		internal void RaiseDesktopAlertClosed(DesktopAlertClosedEventArgs e)
		{
			if (this.DesktopAlertClosed != null)
				this.DesktopAlertClosed(this, e);
		}

		/// <summary>Closes the windows.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				this.WindowInfoManager.CloseAll();
			base.Dispose(disposing);
		}

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }

		/// <summary>Ends initialization.</summary>
		public void EndInit() { }
	}
}
