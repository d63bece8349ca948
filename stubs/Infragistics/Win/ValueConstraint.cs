// Stand-in for the missing rest of the control library: the limits a value must keep (range, length, pattern, list, fixed value).
using System;
using System.ComponentModel;
using System.Globalization;

namespace Infragistics.Win
{
	/// <summary>
	/// The limits a value must keep: a range, a length, a pattern, a list of allowed values, a fixed value, whether it may be empty.
	/// </summary>
	public class ValueConstraint
	{
		/// <summary>The type the value is checked as.</summary>
		public ValidateAsType ValidateAsType { get; set; }
		/// <summary>The value every value must equal (null: none).</summary>
		public object FixedValue { get; set; }
		/// <summary>The allowed values (null: any).</summary>
		public ValueList Enumeration { get; set; }
		/// <summary>The smallest allowed value.</summary>
		public object MinInclusive { get; set; }
		/// <summary>The largest allowed value.</summary>
		public object MaxInclusive { get; set; }
		/// <summary>The value every value must be above.</summary>
		public object MinExclusive { get; set; }
		/// <summary>The value every value must be below.</summary>
		public object MaxExclusive { get; set; }
		/// <summary>The shortest allowed length (0: any).</summary>
		public int MinLength { get; set; }
		/// <summary>The longest allowed length (0: any).</summary>
		public int MaxLength { get; set; }
		/// <summary>Whether the value may be empty.</summary>
		public DefaultableBoolean Nullable { get; set; }
		/// <summary>The pattern the text of the value must match (null: any).</summary>
		public string RegexPattern { get; set; }

		/// <summary>Whether a fixed value is set.</summary>
		public bool HasFixedValue { get { return this.FixedValue != null; } }
		/// <summary>Whether a list of allowed values is set.</summary>
		public bool HasEnumeration { get { return this.Enumeration != null; } }
		/// <summary>Whether a smallest value is set.</summary>
		public bool HasMinInclusive { get { return this.MinInclusive != null; } }
		/// <summary>Whether a largest value is set.</summary>
		public bool HasMaxInclusive { get { return this.MaxInclusive != null; } }
		/// <summary>Whether a lower bound is set.</summary>
		public bool HasMinExclusive { get { return this.MinExclusive != null; } }
		/// <summary>Whether an upper bound is set.</summary>
		public bool HasMaxExclusive { get { return this.MaxExclusive != null; } }
		/// <summary>Whether a shortest length is set.</summary>
		public bool HasMinLength { get { return this.MinLength > 0; } }
		/// <summary>Whether a longest length is set.</summary>
		public bool HasMaxLength { get { return this.MaxLength > 0; } }
		/// <summary>Whether the may-be-empty setting is set.</summary>
		public bool HasNullable { get { return this.Nullable != DefaultableBoolean.Default; } }
		/// <summary>Whether a pattern is set.</summary>
		public bool HasRegexPattern { get { return !string.IsNullOrEmpty(this.RegexPattern); } }

		/// <summary>Converts a value to the data type (using the format and format provider for text); null when it can't be converted.</summary>
		public static object ValueToDataValue(object value, Type dataType, IFormatProvider formatProvider, string format)
		{
			if (value == null || value is DBNull || dataType == null)
				return value;
			Type type = System.Nullable.GetUnderlyingType(dataType) ?? dataType;
			if (type.IsInstanceOfType(value))
				return value;
			try
			{
				string text = value as string;
				IFormatProvider provider = formatProvider ?? CultureInfo.CurrentCulture;
				if (text != null)
				{
					if (type == typeof(DateTime) && !string.IsNullOrEmpty(format))
						return DateTime.ParseExact(text, format, provider);
					TypeConverter converter = TypeDescriptor.GetConverter(type);
					if (converter != null && converter.CanConvertFrom(typeof(string)))
						return converter.ConvertFromString(null, provider as CultureInfo ?? CultureInfo.CurrentCulture, text);
				}
				if (type.IsEnum)
					return Enum.ToObject(type, value);
				return Convert.ChangeType(value, type, provider);
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
