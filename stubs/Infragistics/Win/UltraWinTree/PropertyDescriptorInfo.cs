// Stand-in for the missing rest of the control library: the properties of the list objects a bound node collection shows.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The properties of the list objects that bound nodes show, split into plain and chaptered (child list) ones.</summary>
	internal class PropertyDescriptorInfo
	{
		private readonly PropertyDescriptorCollection properties;

		/// <summary>Keeps the properties of a list.</summary>
		internal PropertyDescriptorInfo(PropertyDescriptorCollection properties)
		{
			this.properties = properties ?? PropertyDescriptorCollection.Empty;
		}

		/// <summary>The property of that name whose value is not a child list, or null.</summary>
		internal PropertyDescriptor GetNonChapteredPropertyDescriptor(string name)
		{
			PropertyDescriptor property = this.properties.Find(name, true);
			return property != null && !IsChaptered(property) ? property : null;
		}

		/// <summary>The property of that name whose value is a child list, or null.</summary>
		internal PropertyDescriptor GetChapteredPropertyDescriptor(string name)
		{
			PropertyDescriptor property = this.properties.Find(name, true);
			return property != null && IsChaptered(property) ? property : null;
		}

		/// <summary>The name of the first property whose value is a child list, or null.</summary>
		internal string GetFirstChapteredPropertyDescriptorName()
		{
			foreach (PropertyDescriptor property in this.properties)
				if (IsChaptered(property))
					return property.Name;
			return null;
		}

		private static bool IsChaptered(PropertyDescriptor property)
		{
			return typeof(System.Collections.IList).IsAssignableFrom(property.PropertyType) || typeof(IListSource).IsAssignableFrom(property.PropertyType);
		}
	}
}
