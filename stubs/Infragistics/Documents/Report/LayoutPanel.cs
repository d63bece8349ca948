// Stand-in for the missing rest of the control library: a panel that positions report elements.
using System.Collections.Generic;

namespace Infragistics.Documents.Report
{
	/// <summary>A panel that positions its elements by attached values (Left, Top, Angle).</summary>
	internal class LayoutPanel
	{
		private Dictionary<Element, PropertyCollection> attached = new Dictionary<Element, PropertyCollection>();

		/// <summary>The attached values of each element.</summary>
		public Dictionary<Element, PropertyCollection> AttachedProperties { get { return this.attached; } }
	}
}
