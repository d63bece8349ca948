// Stand-in for the missing rest of the control library: helpers of the tree's data binding.
using System;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>Helpers of the tree's data binding.</summary>
	internal static class DataBindingUtils
	{
		/// <summary>A value of a type to show where no list object is at hand (at design time): the type's default, a text for strings.</summary>
		internal static object GetSampleDataForType(Type type)
		{
			if (type == null || type == typeof(string))
				return "Text";
			if (type == typeof(DateTime))
				return DateTime.Today;
			if (type.IsValueType)
				return Activator.CreateInstance(type);
			return null;
		}
	}
}
