// Stand-in for the missing rest of the control library: a component laying out a container's controls in a grid bag.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Layout;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// Lays out the controls of <see cref="ContainerControl"/> in a grid: each control takes the cells
	/// of its <see cref="GridBagConstraint"/> and columns/rows share extra room by weight.
	/// </summary>
	public class UltraGridBagLayoutManager : Component, System.ComponentModel.ISupportInitialize
	{
		private readonly Dictionary<Control, GridBagConstraint> constraints = new Dictionary<Control, GridBagConstraint>();
		private readonly Dictionary<Control, Size> preferredSizes = new Dictionary<Control, Size>();
		private Control containerControl;

		/// <summary>Creates a layout manager.</summary>
		public UltraGridBagLayoutManager() { }

		/// <summary>Creates a layout manager in a component container.</summary>
		public UltraGridBagLayoutManager(IContainer container) { if (container != null) container.Add(this); }

		/// <summary>Gets or sets the container whose controls are laid out.</summary>
		public Control ContainerControl
		{
			get { return this.containerControl; }
			set
			{
				if (this.containerControl != null)
					this.containerControl.Layout -= this.OnContainerLayout;
				this.containerControl = value;
				if (value != null)
					value.Layout += this.OnContainerLayout;
			}
		}

		/// <summary>Gets or sets whether items grow to fill the container's height.</summary>
		public bool ExpandToFitHeight { get; set; }

		/// <summary>Gets or sets whether items grow to fill the container's width.</summary>
		public bool ExpandToFitWidth { get; set; }

		/// <summary>Sets the cells of a control.</summary>
		public void SetGridBagConstraint(Control control, GridBagConstraint constraint)
		{
			this.constraints[control] = constraint;
		}

		/// <summary>Gets the cells of a control.</summary>
		public GridBagConstraint GetGridBagConstraint(Control control)
		{
			GridBagConstraint c;
			return this.constraints.TryGetValue(control, out c) ? c : null;
		}

		/// <summary>Sets the preferred size of a control.</summary>
		public void SetPreferredSize(Control control, Size size)
		{
			this.preferredSizes[control] = size;
		}

		private Size PreferredSizeOf(Control c)
		{
			Size s;
			return this.preferredSizes.TryGetValue(c, out s) ? s : c.Size;
		}

		private void OnContainerLayout(object sender, LayoutEventArgs e)
		{
			this.PerformLayout();
		}

		/// <summary>Positions the controls in the grid (recalculating the sizes first when asked to).</summary>
		public void PerformLayout(bool recalculate)
		{
			this.PerformLayout();
		}

		/// <summary>Gets the size the controls need: the sums of the widest columns and tallest rows.</summary>
		public Size PreferredSize
		{
			get
			{
				int[] widths, heights;
				this.MeasureCells(out widths, out heights);
				int w = 0, h = 0;
				foreach (int x in widths) w += x;
				foreach (int y in heights) h += y;
				return new Size(w, h);
			}
		}

		private void MeasureCells(out int[] widths, out int[] heights)
		{
			float[] weightX, weightY;
			this.MeasureCells(out widths, out heights, out weightX, out weightY);
		}

		private void MeasureCells(out int[] widths, out int[] heights, out float[] weightX, out float[] weightY)
		{
			int cols = 0, rows = 0;
			foreach (KeyValuePair<Control, GridBagConstraint> kv in this.constraints)
			{
				cols = Math.Max(cols, kv.Value.OriginX + Math.Max(1, kv.Value.SpanX));
				rows = Math.Max(rows, kv.Value.OriginY + Math.Max(1, kv.Value.SpanY));
			}
			widths = new int[cols];
			heights = new int[rows];
			weightX = new float[cols];
			weightY = new float[rows];
			foreach (KeyValuePair<Control, GridBagConstraint> kv in this.constraints)
			{
				if (!kv.Key.Visible && kv.Key.Parent != null && kv.Key.Parent.Visible)
					continue;
				GridBagConstraint g = kv.Value;
				Size p = this.PreferredSizeOf(kv.Key);
				int sx = Math.Max(1, g.SpanX), sy = Math.Max(1, g.SpanY);
				for (int i = 0; i < sx; i++)
				{
					widths[g.OriginX + i] = Math.Max(widths[g.OriginX + i], p.Width / sx);
					weightX[g.OriginX + i] = Math.Max(weightX[g.OriginX + i], g.WeightX / sx);
				}
				for (int i = 0; i < sy; i++)
				{
					heights[g.OriginY + i] = Math.Max(heights[g.OriginY + i], p.Height / sy);
					weightY[g.OriginY + i] = Math.Max(weightY[g.OriginY + i], g.WeightY / sy);
				}
			}
		}

		/// <summary>Positions the controls in the grid.</summary>
		public void PerformLayout()
		{
			if (this.containerControl == null || this.constraints.Count == 0)
				return;
			int[] widths, heights;
			float[] weightX, weightY;
			this.MeasureCells(out widths, out heights, out weightX, out weightY);
			Rectangle area = this.containerControl.DisplayRectangle;
			Grow(widths, weightX, this.ExpandToFitWidth ? area.Width : 0);
			Grow(heights, weightY, this.ExpandToFitHeight ? area.Height : 0);
			foreach (KeyValuePair<Control, GridBagConstraint> kv in this.constraints)
			{
				GridBagConstraint g = kv.Value;
				int x = area.Left, y = area.Top, w = 0, h = 0;
				for (int i = 0; i < g.OriginX; i++) x += widths[i];
				for (int i = 0; i < g.OriginY; i++) y += heights[i];
				for (int i = 0; i < Math.Max(1, g.SpanX); i++) w += widths[g.OriginX + i];
				for (int i = 0; i < Math.Max(1, g.SpanY); i++) h += heights[g.OriginY + i];
				Size p = this.PreferredSizeOf(kv.Key);
				if (g.Fill != FillType.Both && g.Fill != FillType.Horizontal) w = Math.Min(w, p.Width);
				if (g.Fill != FillType.Both && g.Fill != FillType.Vertical) h = Math.Min(h, p.Height);
				kv.Key.Bounds = new Rectangle(x, y, w, h);
			}
		}

		/// <summary>Spreads the room beyond the preferred sizes over the weighted cells (all cells when none is weighted).</summary>
		private static void Grow(int[] sizes, float[] weights, int available)
		{
			int used = 0;
			foreach (int s in sizes) used += s;
			int extra = available - used;
			if (extra <= 0 || sizes.Length == 0)
				return;
			float total = 0;
			foreach (float w in weights) total += w;
			for (int i = 0; i < sizes.Length; i++)
				sizes[i] += total > 0 ? (int)(extra * weights[i] / total) : extra / sizes.Length;
		}

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }

		/// <summary>Ends initialization.</summary>
		public void EndInit() { }
	}
}
