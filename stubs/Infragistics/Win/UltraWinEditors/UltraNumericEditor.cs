// Stand-in for the missing rest of the control library: a numeric editor, a WinForms NumericUpDown whose value is a boxed number.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// A numeric up-down; <see cref="Value"/> is an <see cref="int"/> (or double/decimal, per
	/// <see cref="NumericType"/>) limited to <see cref="MinValue"/>..<see cref="MaxValue"/>.
	/// </summary>
	public class UltraNumericEditor : NumericUpDown
	{
		private NumericType numericType;

		/// <summary>Creates an editor with the range of an int.</summary>
		public UltraNumericEditor()
		{
			base.Minimum = int.MinValue;
			base.Maximum = int.MaxValue;
		}

		/// <summary>Gets or sets the value, boxed as the <see cref="NumericType"/>; null when empty.</summary>
		public new object Value
		{
			get
			{
				if (this.Nullable && this.Text.Trim().Length == 0)
					return null;
				decimal v = base.Value;
				switch (this.numericType)
				{
					case NumericType.Double: return (double)v;
					case NumericType.Decimal: return v;
					default: return (int)v;
				}
			}
			set
			{
				if (value == null || value is DBNull)
				{
					if (this.Nullable)
						this.Text = string.Empty;
					return;
				}
				decimal v;
				if (value is IConvertible)
					v = Convert.ToDecimal(value);
				else if (!decimal.TryParse(value.ToString(), out v))
				{
					if (this.Nullable)
						this.Text = string.Empty;
					return;
				}
				base.Value = Math.Max(base.Minimum, Math.Min(base.Maximum, v));
			}
		}

		/// <summary>Gets or sets the smallest value.</summary>
		public object MinValue
		{
			get { return base.Minimum; }
			set { base.Minimum = Convert.ToDecimal(value); }
		}

		/// <summary>Gets or sets the largest value.</summary>
		public object MaxValue
		{
			get { return base.Maximum; }
			set { base.Maximum = Convert.ToDecimal(value); }
		}

		/// <summary>Gets or sets the kind of number.</summary>
		public NumericType NumericType
		{
			get { return this.numericType; }
			set { this.numericType = value; this.DecimalPlaces = value == NumericType.Integer ? 0 : 2; }
		}

		/// <summary>Gets or sets the step of the spin buttons.</summary>
		public object SpinIncrement
		{
			get { return this.Increment; }
			set { this.Increment = Convert.ToDecimal(value); }
		}

		/// <summary>Gets or sets whether the value may be empty.</summary>
		public bool Nullable { get; set; }

		/// <summary>Gets or sets the text shown while the value is empty.</summary>
		public string NullText { get; set; } = string.Empty;

		/// <summary>Gets or sets the format of the value.</summary>
		public string FormatString { get; set; }

		/// <summary>Gets or sets the prompt character.</summary>
		public char PromptChar { get; set; }

		/// <summary>Gets or sets when the spin buttons are shown.</summary>
		public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }

		/// <summary>Gets or sets how the text is rendered.</summary>
		public TextRenderingMode TextRenderingMode { get; set; }
	}
}
