// Stand-in for the missing rest of the control library: the licence a licensed component holds.
using System;
using System.ComponentModel;

namespace Infragistics.Shared
{
	/// <summary>The licence a licensed component holds after validation.</summary>
	public abstract class UltraLicense : License
	{
		private Type type;

		/// <summary>Creates the licence for a component type.</summary>
		protected UltraLicense(Type type)
		{
			this.type = type;
		}

		/// <summary>The licensed component type.</summary>
		public Type ComponentType { get { return this.type; } }

		/// <summary>The product name.</summary>
		public virtual string ProductName { get { return this.type != null ? this.type.Name : string.Empty; } }

		/// <summary>Releases nothing.</summary>
		public override void Dispose()
		{
		}
	}
}
