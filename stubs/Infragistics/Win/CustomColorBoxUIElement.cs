// Stand-in for the missing rest of the control library: the main element of a custom color box, a grid of swatches.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>The main element of a custom color box: a grid of color swatches (and the hex value in HexValue style).</summary>
	public class CustomColorBoxUIElement : ControlUIElementBase
	{
		private static readonly Color[] palette =
		{
			Color.White, Color.Silver, Color.Gray, Color.Black, Color.Red, Color.Maroon, Color.Yellow, Color.Olive,
			Color.Lime, Color.Green, Color.Aqua, Color.Teal, Color.Blue, Color.Navy, Color.Fuchsia, Color.Purple,
			Color.MistyRose, Color.LightYellow, Color.Honeydew, Color.LightCyan, Color.Lavender, Color.Orange, Color.Brown, Color.Pink,
		};

		private CustomColorBox box;

		/// <summary>Creates the element of a box.</summary>
		public CustomColorBoxUIElement(CustomColorBox box) : base(box, box)
		{
			this.box = box;
		}

		/// <summary>The box.</summary>
		public CustomColorBox CustomColorBox { get { return this.box; } }

		/// <summary>The colors shown, in order.</summary>
		protected virtual IList<Color> GetColors()
		{
			List<Color> colors = new List<Color>();
			if (this.box.ShowAutomaticColor)
				colors.Add(Color.Empty);
			colors.AddRange(palette);
			foreach (CustomColor custom in this.box.CustomColors)
				if (custom != null)
					colors.Add(custom.Color);
			return colors;
		}

		/// <summary>Creates a swatch element per color.</summary>
		protected override void PositionChildElements()
		{
			this.ChildElements.Clear();
			Rectangle area = this.RectInsideBorders;
			if (this.box.DisplayStyle == CustomColorBoxDisplayStyle.HexValue)
			{
				TextUIElement hex = new TextUIElement(this, this.box.Color.IsEmpty ? string.Empty : "#" + (this.box.Color.ToArgb() & 0xFFFFFF).ToString("X6"));
				hex.Rect = new Rectangle(area.X, area.Bottom - 20, area.Width, 20);
				this.ChildElements.Add(hex);
				area.Height -= 22;
			}
			const int size = 18, gap = 4;
			int columns = System.Math.Max(1, (area.Width + gap) / (size + gap));
			IList<Color> colors = this.GetColors();
			for (int i = 0; i < colors.Count; i++)
			{
				SwatchUIElement swatch = new SwatchUIElement(this, colors[i]);
				swatch.Rect = new Rectangle(area.X + gap / 2 + (i % columns) * (size + gap), area.Y + gap / 2 + (i / columns) * (size + gap), size, size);
				this.ChildElements.Add(swatch);
			}
		}

		/// <summary>A color swatch; clicking it picks the color.</summary>
		public class SwatchUIElement : UIElement
		{
			private Color color;

			/// <summary>Creates the swatch.</summary>
			public SwatchUIElement(UIElement parent, Color color) : base(parent)
			{
				this.color = color;
				this.PrimaryContext = color;
			}

			/// <summary>The color.</summary>
			public Color Color { get { return this.color; } }

			/// <summary>A solid border, thicker when selected.</summary>
			public override UIElementBorderStyle BorderStyle { get { return UIElementBorderStyle.Solid; } }

			/// <summary>The swatch color.</summary>
			protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
			{
				appearance.BackColor = this.color.IsEmpty ? SystemColors.Window : this.color;
				CustomColorBoxUIElement owner = this.Parent as CustomColorBoxUIElement;
				bool selected = owner != null && owner.box.Color.ToArgb() == this.color.ToArgb() && owner.box.Color.IsEmpty == this.color.IsEmpty;
				appearance.BorderColor = selected ? SystemColors.Highlight : SystemColors.ControlDark;
			}

			/// <summary>Picks the color.</summary>
			protected override bool OnMouseUp(MouseEventArgs e)
			{
				CustomColorBoxUIElement owner = this.Parent as CustomColorBoxUIElement;
				if (owner == null)
					return false;
				owner.box.OnColorClicked(this.color, e);
				owner.DirtyChildElements(true);
				return true;
			}
		}
	}
}
