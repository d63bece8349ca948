// Stand-in for the missing rest of the control library: maps the library's type names in a saved layout to the loaded types.
using System;
using System.Reflection;

namespace Infragistics.Win.UltraWinGrid.Serialization
{
	/// <summary>
	/// Maps the type names in a saved layout to the loaded types: a type of any of the library's assemblies
	/// (whatever its version) is looked up in the assembly that holds the grid.
	/// </summary>
	internal class Binder : System.Runtime.Serialization.SerializationBinder
	{
		/// <summary>The type a saved type name stands for.</summary>
		public override Type BindToType( string assemblyName, string typeName )
		{
			Type type = typeof( UltraGridLayout ).Assembly.GetType( typeName, false );
			if ( type != null )
				return type;
			return Type.GetType( typeName + ", " + assemblyName, false );
		}
	}
}
