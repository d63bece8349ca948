using System;
using System.Security.Permissions;

namespace Infragistics.Win.UltraWinTree.Serialization
{
	/// <summary>
    /// Provides an interface for derived classes to override the loading of the types within deserialzation.
    /// </summary>
    // Custom binder component to handle the case when the datastore or the control is compiled
    // against a different reference assembly.
    // 
	public class Binder : Infragistics.Win.Serialization.Binder
	{
		#region Methods

        #region BindToType
        
        [SecurityPermission( SecurityAction.Demand, SerializationFormatter = true )]
        public override Type BindToType( string assemblyName, string typeName )
		{
			// Names of this control's assemblies are redirected to the assembly that is loaded
			// now, so data saved against another build still resolves. All other names are passed
			// to the base binder.
			if ( null != assemblyName && assemblyName.StartsWith( "Infragistics.Win.UltraWinTree" ) )
            {
                Type result = null;

				try
				{
					assemblyName = typeof( Infragistics.Win.UltraWinTree.UltraTree ).Assembly.FullName;
				}
				catch ( Exception )
				{
					// If reading the loaded assembly's name throws, this fixed name is used
					// instead.
					assemblyName = "Infragistics.Win.UltraWinTree.v10.1";
				}

                result = Type.GetType( string.Format( "{0}, {1}",
					typeName, assemblyName ) );

                // When the type is not found in the redirected assembly, the base binder gets the
                // redirected assembly name, not the original one.
                if ( null == result )
                    return base.BindToType( assemblyName, typeName );

                return result;
            }
			else
				return base.BindToType( assemblyName, typeName );
		}

        #endregion // BindToType

		#endregion // Methods        
	}
}
