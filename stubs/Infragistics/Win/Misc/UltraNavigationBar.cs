// Stand-in for the missing rest of the control library: a navigation bar showing the path to the selected location as buttons.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc.UltraWinNavigationBar;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A bar showing the path from the root to the selected location as a row of buttons; clicking a
	/// button selects that location and raises <see cref="SelectedLocationChanged"/>.
	/// </summary>
	public class UltraNavigationBar : Control, ISubObjectOwner
	{
		private readonly UltraNavigationBarRootLocation rootLocation;
		private UltraNavigationBarLocation selectedLocation;

		/// <summary>Creates a navigation bar.</summary>
		public UltraNavigationBar()
		{
			this.rootLocation = new UltraNavigationBarRootLocation(this);
			this.selectedLocation = this.rootLocation;
			this.Height = 24;
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
		}

		/// <summary>Raised when the selected location has changed.</summary>
		public event EventHandler<SelectedLocationChangedEventArgs> SelectedLocationChanged;

		/// <summary>Gets the root location.</summary>
		public UltraNavigationBarRootLocation RootLocation { get { return this.rootLocation; } }

		/// <summary>Gets or sets the selected location.</summary>
		public UltraNavigationBarLocation SelectedLocation
		{
			get { return this.selectedLocation; }
			set
			{
				UltraNavigationBarLocation location = value ?? this.rootLocation;
				if (location == this.selectedLocation)
					return;
				this.selectedLocation = location;
				this.Invalidate();
				if (this.SelectedLocationChanged != null)
					this.SelectedLocationChanged(this, new SelectedLocationChangedEventArgs(location));
			}
		}

		/// <summary>Gets the component's application-styling role.</summary>
		public object ComponentRole
		{
			get { if (this.componentRole == null) this.componentRole = new UltraNavigationBarRole(this); return this.componentRole; }
		}
		private UltraNavigationBarRole componentRole;

		/// <summary>Gets the manager that resolves the appearance of the bar's elements.</summary>
		public NavigationBarAppearanceManager AppearanceManager
		{
			get { if (this.appearanceManager == null) this.appearanceManager = new NavigationBarAppearanceManager(this); return this.appearanceManager; }
		}
		private NavigationBarAppearanceManager appearanceManager;

		/// <summary>Gets the locations visited before, newest first.</summary>
		public NavigationBarPreviousLocationsCollection PreviousLocations
		{
			get { if (this.previousLocations == null) this.previousLocations = new NavigationBarPreviousLocationsCollection(this); return this.previousLocations; }
		}
		private NavigationBarPreviousLocationsCollection previousLocations;

		/// <summary>Gets or sets the size of location images.</summary>
		public Size ImageSize { get; set; }

		private Rectangle[] ButtonRects(Graphics g, UltraNavigationBarLocation[] path)
		{
			Rectangle[] rects = new Rectangle[path.Length];
			int x = 2;
			for (int i = 0; i < path.Length; i++)
			{
				int w = TextRenderer.MeasureText(g, path[i].DisplayTextResolved, this.Font).Width + 16;
				rects[i] = new Rectangle(x, 2, w, this.Height - 4);
				x += w + 2;
			}
			return rects;
		}

		/// <summary>Draws the path as buttons separated by arrows.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			UltraNavigationBarLocation[] path = this.selectedLocation.GetPath();
			Rectangle[] rects = this.ButtonRects(e.Graphics, path);
			for (int i = 0; i < path.Length; i++)
			{
				ButtonRenderer.DrawButton(e.Graphics, rects[i], System.Windows.Forms.VisualStyles.PushButtonState.Normal);
				TextRenderer.DrawText(e.Graphics, path[i].DisplayTextResolved + (i < path.Length - 1 ? " \u25B8" : string.Empty), this.Font, rects[i], this.ForeColor);
			}
			ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}

		/// <summary>Selects the location whose button was clicked.</summary>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			UltraNavigationBarLocation[] path = this.selectedLocation.GetPath();
			using (Graphics g = this.CreateGraphics())
			{
				Rectangle[] rects = this.ButtonRects(g, path);
				for (int i = 0; i < rects.Length; i++)
					if (rects[i].Contains(e.Location))
						this.SelectedLocation = path[i];
			}
		}

		UltraNavigationBar ISubObjectOwner.NavigationBar { get { return this; } }

		void ISubObjectOwner.DirtyLocationTextButtonMetrics() { this.Invalidate(); }
	}
}
