// Stand-in for the missing rest of the control library: a value on the calculation stack.
using System;
using System.Globalization;

namespace Infragistics.Win.CalcEngine
{
	/// <summary>A value on the calculation stack: a number, text, a date, an error or null.</summary>
	public class UltraCalcValue
	{
		private object value;

		/// <summary>Creates a value.</summary>
		public UltraCalcValue(object value)
		{
			UltraCalcValue other = value as UltraCalcValue;
			this.value = other != null ? other.value : value;
		}

		/// <summary>The raw value.</summary>
		public object Value { get { return this.value; } }

		/// <summary>True if the value is an error.</summary>
		public bool IsError { get { return this.value is UltraCalcErrorValue; } }

		/// <summary>True if the value is null or DBNull.</summary>
		public bool IsNull { get { return this.value == null || this.value is DBNull; } }

		/// <summary>True if the value is text.</summary>
		public bool IsString { get { return this.value is string; } }

		/// <summary>The error, or a value error if the value is not one.</summary>
		public UltraCalcErrorValue ToErrorValue()
		{
			return this.value as UltraCalcErrorValue ?? new UltraCalcErrorValue(UltraCalcErrorCode.ValueParameter);
		}

		/// <summary>The value as a double (text is parsed with the invariant culture; a bool is 1 or 0).</summary>
		public double ToDouble()
		{
			if (this.IsNull)
				return 0;
			if (this.value is bool)
				return (bool)this.value ? 1 : 0;
			if (this.value is DateTime)
				return ((DateTime)this.value).ToOADate();
			string s = this.value as string;
			if (s != null)
			{
				double d;
				if (double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d))
					return d;
				if (double.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d))
					return d;
				throw new FormatException("Not a number: " + s);
			}
			return Convert.ToDouble(this.value, CultureInfo.InvariantCulture);
		}

		/// <summary>The value as a decimal.</summary>
		public decimal ToDecimal() { return (decimal)this.ToDouble(); }

		/// <summary>The value truncated to an int.</summary>
		public int ToInt32() { return (int)Math.Truncate(this.ToDouble()); }

		/// <summary>The value truncated to a long.</summary>
		public long ToInt64() { return (long)Math.Truncate(this.ToDouble()); }

		/// <summary>The value as a bool (non-zero numbers are true).</summary>
		public bool ToBoolean()
		{
			if (this.value is bool)
				return (bool)this.value;
			string s = this.value as string;
			bool b;
			if (s != null && bool.TryParse(s, out b))
				return b;
			return this.ToDouble() != 0;
		}

		/// <summary>The value as text (numbers in the invariant culture).</summary>
		public override string ToString()
		{
			if (this.IsNull)
				return string.Empty;
			IFormattable formattable = this.value as IFormattable;
			if (formattable != null && !(this.value is DateTime))
				return formattable.ToString(null, CultureInfo.InvariantCulture);
			return this.value.ToString();
		}
	}
}
