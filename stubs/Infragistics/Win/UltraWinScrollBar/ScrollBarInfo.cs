// Stand-in for the missing rest of the control library: the settings and value of a scroll bar drawn by elements.
using System;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinScrollBar
{
	/// <summary>The range, value and look of a scroll bar; the value is kept between the minimum and the largest value a drag reaches.</summary>
	public class ScrollBarInfo : SubObjectBase
	{
		private int minimum;
		private int maximum = 100;
		private int value;
		private int smallChange = 1;
		private int largeChange = 10;
		private Orientation orientation;
		private ScrollBarLook scrollBarLook;

		/// <summary>Raised when the value changes.</summary>
		public event EventHandler ValueChanged;

		/// <summary>Raised when the user scrolls.</summary>
		public event ScrollEventHandler Scroll;

		/// <summary>Creates a horizontal scroll bar.</summary>
		public ScrollBarInfo() : this(null, Orientation.Horizontal, null) { }

		/// <summary>Creates a scroll bar of an owner.</summary>
		public ScrollBarInfo(object owner, Orientation orientation, AppearancesCollection appearances)
		{
			this.Owner = owner;
			this.orientation = orientation;
		}

		/// <summary>The owner.</summary>
		public object Owner { get; private set; }

		/// <summary>The orientation.</summary>
		public Orientation Orientation { get { return this.orientation; } set { this.orientation = value; } }

		/// <summary>The smallest value.</summary>
		public int Minimum { get { return this.minimum; } set { this.minimum = value; if (this.maximum < value) this.maximum = value; this.Value = this.value; } }

		/// <summary>The largest value.</summary>
		public int Maximum { get { return this.maximum; } set { this.maximum = value; if (this.minimum > value) this.minimum = value; this.Value = this.value; } }

		/// <summary>The step of the arrows.</summary>
		public int SmallChange { get { return this.smallChange; } set { this.smallChange = Math.Max(0, value); } }

		/// <summary>The step of a page.</summary>
		public int LargeChange { get { return this.largeChange; } set { this.largeChange = Math.Max(0, value); } }

		/// <summary>The largest value a drag reaches (maximum less a page plus one).</summary>
		public int MaximumDragValue { get { return Math.Max(this.minimum, this.maximum - Math.Max(1, this.largeChange) + 1); } }

		/// <summary>The value.</summary>
		public int Value
		{
			get { return this.value; }
			set
			{
				int v = Math.Max(this.minimum, Math.Min(this.maximum, value));
				if (v == this.value)
					return;
				this.value = v;
				EventHandler handler = this.ValueChanged;
				if (handler != null)
					handler(this, EventArgs.Empty);
				this.NotifyPropChange("Value");
			}
		}

		/// <summary>Sets the range and steps.</summary>
		public void Initialize(int minimum, int maximum, int smallChange, int largeChange)
		{
			this.minimum = minimum;
			this.maximum = Math.Max(minimum, maximum);
			this.smallChange = smallChange;
			this.largeChange = largeChange;
			this.Value = this.value;
		}

		/// <summary>Scrolls by the event's kind and raises Scroll.</summary>
		public void PerformScroll(ScrollEventType type)
		{
			int old = this.value, target = old;
			switch (type)
			{
				case ScrollEventType.SmallDecrement: target -= this.smallChange; break;
				case ScrollEventType.SmallIncrement: target += this.smallChange; break;
				case ScrollEventType.LargeDecrement: target -= this.largeChange; break;
				case ScrollEventType.LargeIncrement: target += this.largeChange; break;
				case ScrollEventType.First: target = this.minimum; break;
				case ScrollEventType.Last: target = this.MaximumDragValue; break;
			}
			target = Math.Max(this.minimum, Math.Min(this.MaximumDragValue, target));
			ScrollEventArgs e = new ScrollEventArgs(type, old, target, this.orientation == Orientation.Horizontal ? ScrollOrientation.HorizontalScroll : ScrollOrientation.VerticalScroll);
			ScrollEventHandler handler = this.Scroll;
			if (handler != null)
				handler(this, e);
			this.Value = e.NewValue;
		}

		/// <summary>The look shared with other scroll bars.</summary>
		public ScrollBarLook ScrollBarLook { get { return this.scrollBarLook ?? (this.scrollBarLook = new ScrollBarLook()); } set { this.scrollBarLook = value; } }

		/// <summary>The view style.</summary>
		public ScrollBarViewStyle ViewStyle { get; set; }

		/// <summary>The button style.</summary>
		public UIElementButtonStyle ButtonStyle { get; set; }

		/// <summary>True if the scroll bar reacts to input.</summary>
		public bool Enabled { get; set; } = true;

		/// <summary>True if a click gives the control focus.</summary>
		public bool SetFocusOnClick { get; set; }
	}
}
