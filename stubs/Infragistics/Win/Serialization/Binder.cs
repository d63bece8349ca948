// Stand-in for the missing rest of the control library: the binder that finds the types of saved (binary) layouts.
using System;
using System.Runtime.Serialization;

namespace Infragistics.Win.Serialization
{
	/// <summary>Finds the type written in a saved layout by its assembly and type name.</summary>
	public class Binder : SerializationBinder
	{
		/// <summary>The type with the name in the assembly, or null when it cannot be found.</summary>
		public override Type BindToType(string assemblyName, string typeName)
		{
			return Type.GetType(string.IsNullOrEmpty(assemblyName) ? typeName : typeName + ", " + assemblyName, false);
		}
	}
}
