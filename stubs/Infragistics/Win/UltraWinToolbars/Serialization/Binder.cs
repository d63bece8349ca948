// Stand-in for the missing rest of the control library: maps the saved type names of a toolbars layout to this assembly's types.
using System;
using System.Runtime.Serialization;

namespace Infragistics.Win.UltraWinToolbars.Serialization
{
	/// <summary>Maps the saved type names of a toolbars layout to this assembly's types (by full name).</summary>
	internal sealed class Binder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			return typeof(Binder).Assembly.GetType(typeName) ?? Type.GetType(typeName + ", " + assemblyName, false);
		}
	}
}
