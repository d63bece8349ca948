// Stand-in for the missing rest of the control library: a button that drops down a popup item, a WinForms Button.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A button that shows its popup item (a popup control container's control, or the popup menu of
	/// the provider named by <see cref="PopupItemKey"/>) when clicked; <see cref="ClosedUp"/> follows.
	/// </summary>
	public class UltraDropDownButton : Button, System.ComponentModel.ISupportInitialize
	{
		private AppearanceBase appearance;

		/// <summary>Raised when the dropped-down item is closed.</summary>
		public event EventHandler ClosedUp;

		/// <summary>Raised before the item drops down.</summary>
		public event EventHandler DroppingDown;

		/// <summary>Gets or sets the appearance; its colours and image are applied to the button.</summary>
		public AppearanceBase Appearance
		{
			get { if (this.appearance == null) ControlAppearance.Bind(this, ref this.appearance, new Infragistics.Win.Appearance()); return this.appearance; }
			set { ControlAppearance.Bind(this, ref this.appearance, value); }
		}

		/// <summary>Gets or sets the item shown when the button drops down.</summary>
		public object PopupItem { get; set; }

		/// <summary>Gets or sets the key of the item, in <see cref="PopupItemProvider"/>, shown when the button drops down.</summary>
		public string PopupItemKey { get; set; }

		/// <summary>Gets or sets the component providing the item named by <see cref="PopupItemKey"/>.</summary>
		public object PopupItemProvider { get; set; }

		/// <summary>Gets or sets the display style.</summary>
		public SplitButtonDisplayStyle Style { get; set; }

		/// <summary>Gets or sets the size of the image.</summary>
		public Size ImageSize { get; set; }

		/// <summary>Gets or sets the draw filter.</summary>
		public IUIElementDrawFilter DrawFilter { get; set; }

		/// <summary>Paints the button; the draw filter may paint its image area (ImageSize, at the left).</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (this.DrawFilter == null)
				return;
			Size size = this.ImageSize.IsEmpty ? new Size(16, 16) : this.ImageSize;
			UIElement image = new Infragistics.Win.ImageAndTextUIElement.ImageAndTextDependentImageUIElement(null, null);
			image.Rect = new Rectangle(4, (this.Height - size.Height) / 2, size.Width, size.Height);
			UIElementDrawParams drawParams = new UIElementDrawParams(image, e.Graphics, image.Rect, AlphaBlendMode.Optimized);
			DrawPhase phases = this.DrawFilter.GetPhasesToFilter(ref drawParams);
			if (phases != DrawPhase.None)
				this.DrawFilter.DrawElement(phases, ref drawParams);
		}

		/// <summary>Drops the popup item down under the button.</summary>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			this.DropDown();
		}

		/// <summary>Shows the popup item under the button.</summary>
		public void DropDown()
		{
			if (this.DroppingDown != null)
				this.DroppingDown(this, EventArgs.Empty);
			UltraPopupControlContainer container = this.PopupItem as UltraPopupControlContainer;
			if (container != null)
			{
				container.Closed -= this.OnPopupClosed;
				container.Closed += this.OnPopupClosed;
				container.Show(this, new Point(0, this.Height));
				return;
			}
			Infragistics.Win.IPopupItemProvider provider = this.PopupItemProvider as Infragistics.Win.IPopupItemProvider;
			Infragistics.Win.IPopupItem item = provider != null && !string.IsNullOrEmpty(this.PopupItemKey) ? provider.GetPopupItem(this.PopupItemKey) : this.PopupItem as Infragistics.Win.IPopupItem;
			if (item != null)
			{
				item.ShowPopup(this.PointToScreen(new Point(0, this.Height)), this);
				this.OnPopupClosed(this, EventArgs.Empty);
			}
		}

		private void OnPopupClosed(object sender, EventArgs e)
		{
			if (this.ClosedUp != null)
				this.ClosedUp(this, EventArgs.Empty);
		}

		/// <summary>Closes the drop-down shown by the button (its popup control container).</summary>
		public void CloseUp()
		{
			UltraPopupControlContainer container = this.PopupItem as UltraPopupControlContainer;
			if (container != null && container.IsDisplayed)
				container.Close();
		}

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }

		/// <summary>Ends initialization.</summary>
		public void EndInit() { }
	}
}
