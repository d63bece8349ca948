// Stand-in for the missing rest of the control library: a list box of named colors with swatches.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>A list box of named colors (web or system colors), each drawn with a swatch; <see cref="Color"/> is the selected color.</summary>
	public class ColorListBox : ListBox
	{
		private ColorStyle colorStyle = ColorStyle.WebColors;

		/// <summary>Creates the list with the web colors.</summary>
		public ColorListBox()
		{
			this.DrawMode = DrawMode.OwnerDrawFixed;
			this.Fill();
		}

		/// <summary>Which colors are listed.</summary>
		[DefaultValue(ColorStyle.WebColors)]
		public ColorStyle ColorStyle
		{
			get { return this.colorStyle; }
			set { if (this.colorStyle != value) { this.colorStyle = value; this.Fill(); } }
		}

		/// <summary>The selected color; setting it selects the matching entry.</summary>
		[Browsable(false)]
		public Color Color
		{
			get { return this.SelectedItem is Color ? (Color)this.SelectedItem : Color.Empty; }
			set
			{
				for (int i = 0; i < this.Items.Count; i++)
				{
					Color c = (Color)this.Items[i];
					if (c == value || c.ToArgb() == value.ToArgb() && c.IsSystemColor == value.IsSystemColor)
					{
						this.SelectedIndex = i;
						return;
					}
				}
				this.SelectedIndex = -1;
			}
		}

		private void Fill()
		{
			this.Items.Clear();
			if (this.colorStyle == ColorStyle.SystemColors)
			{
				foreach (PropertyInfo p in typeof(SystemColors).GetProperties(BindingFlags.Public | BindingFlags.Static))
					if (p.PropertyType == typeof(Color))
						this.Items.Add((Color)p.GetValue(null, null));
			}
			else
			{
				foreach (PropertyInfo p in typeof(Color).GetProperties(BindingFlags.Public | BindingFlags.Static))
					if (p.PropertyType == typeof(Color))
						this.Items.Add((Color)p.GetValue(null, null));
			}
		}

		/// <summary>Draws a swatch and the color name.</summary>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0 && e.Index < this.Items.Count)
			{
				Color color = (Color)this.Items[e.Index];
				Rectangle swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 20, Math.Max(1, e.Bounds.Height - 4));
				using (SolidBrush brush = new SolidBrush(color))
					e.Graphics.FillRectangle(brush, swatch);
				e.Graphics.DrawRectangle(Pens.Black, swatch);
				TextRenderer.DrawText(e.Graphics, color.Name, e.Font, new Point(swatch.Right + 4, e.Bounds.Y + 1), e.ForeColor);
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}
}
