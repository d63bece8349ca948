// Stand-in for the missing rest of the control library: an operand tree node that carries its calc reference and the name to insert.
using Infragistics.Win.CalcEngine;
using Infragistics.Win.UltraWinTree;

namespace Infragistics.Win.UltraWinCalcManager.FormulaBuilder
{
	/// <summary>An operand tree node holding a calc reference and the (relative) name inserted into the formula.</summary>
	internal class ReferenceTreeNode : UltraTreeNode
	{
		private readonly IUltraCalcReference reference;
		private readonly string referenceName;

		/// <summary>Creates the node.</summary>
		public ReferenceTreeNode(string text, IUltraCalcReference reference, string referenceName) : base(null, text)
		{
			this.reference = reference;
			this.referenceName = referenceName;
		}

		/// <summary>The reference.</summary>
		public IUltraCalcReference Reference { get { return this.reference; } }

		/// <summary>The name inserted into the formula.</summary>
		public string ReferenceName { get { return this.referenceName; } }
	}
}
