// Stand-in for the missing rest of the control library: the base of the accessible objects of items (nodes, days, activities).
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>The base of the accessible objects of a control's items (nodes, days, activities).</summary>
	public abstract class AccessibleObjectWrapper : AccessibleObject
	{
		/// <summary>Creates the accessible object.</summary>
		/// <summary>This accessible object.</summary>
		public AccessibleObject AccessibleObject { get { return this; } }

		protected AccessibleObjectWrapper()
		{
		}

		/// <summary>The control whose thread the object's calls run on.</summary>
		protected virtual Control GetMarshallingControl()
		{
			return null;
		}
	}
}
