// Stand-in for the missing rest of the control library: the binder that maps the schedule types of saved calendar data to this assembly.
using System;
using System.Reflection;

namespace Infragistics.Win.UltraWinSchedule.Serialization
{
	/// <summary>Maps the type names found in saved calendar data to the types of this assembly.</summary>
	public class Binder : System.Runtime.Serialization.SerializationBinder
	{
		/// <summary>The type for a saved assembly and type name.</summary>
		public override Type BindToType( string assemblyName, string typeName )
		{
			Type type = Assembly.GetExecutingAssembly().GetType( typeName, false );
			if ( type != null )
				return type;
			return Type.GetType( typeName + ", " + assemblyName, false );
		}
	}
}
