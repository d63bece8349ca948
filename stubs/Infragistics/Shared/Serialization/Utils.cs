// Stand-in for the missing rest of the control library: helpers that read and write serialized properties.
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Infragistics.Shared.Serialization
{
	/// <summary>Helpers that read and write serialized properties.</summary>
	public static class Utils
	{
		/// <summary>Adds a property value to the serialization info.</summary>
		/// <summary>Whether a value can be saved by the serializer: a primitive, string, enum or a serializable type.</summary>
		public static bool IsSafelySerializable(object value)
		{
			if (value == null)
				return true;
			Type type = value.GetType();
			return type.IsPrimitive || type.IsEnum || value is string || value is decimal || value is DateTime || value is TimeSpan || type.IsSerializable;
		}

		/// <summary>Adds a property value to the serialized data (an enum value by name, which DeserializeProperty parses back).</summary>
		public static void SerializeProperty(SerializationInfo info, string name, object value)
		{
			// by name: under Mono the XML formatter reads an enum value back as its first member
			info.AddValue(name, value is Enum ? value.ToString() : value);
		}

		/// <summary>Adds an object property value (an image, a custom object) to the serialization info.</summary>
		public static void SerializeObjectProperty(SerializationInfo info, string name, object value)
		{
			info.AddValue(name, value);
		}

		/// <summary>Reads a serialized object property value.</summary>
		public static object DeserializeObjectProperty(SerializationEntry entry)
		{
			return entry.Value;
		}

		/// <summary>Reads a serialized value as the given type; on failure returns the default.</summary>
		public static object DeserializeProperty(SerializationEntry entry, Type type, object defaultValue)
		{
			object value = entry.Value;
			if (value == null)
				return defaultValue;
			if (type == null || type.IsInstanceOfType(value))
				return value;
			try
			{
				if (type.IsEnum)
				{
					if (value is string)
						return Enum.Parse(type, (string)value);
					return Enum.ToObject(type, value);
				}
				TypeConverter converter = TypeDescriptor.GetConverter(type);
				if (value is string && converter != null && converter.CanConvertFrom(typeof(string)))
					return converter.ConvertFromInvariantString((string)value);
				return Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
			}
			catch (Exception)
			{
				return defaultValue;
			}
		}
	}
}
