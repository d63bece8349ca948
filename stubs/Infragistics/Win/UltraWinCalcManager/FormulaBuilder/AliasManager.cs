// Stand-in for the missing rest of the control library: the formula builder's reference tree and the references and functions it hides.
using System.Collections.Generic;
using Infragistics.Win.CalcEngine;

namespace Infragistics.Win.UltraWinCalcManager.FormulaBuilder
{
	/// <summary>Holds the top reference nodes shown by the formula builder and the nodes and functions excluded from it.</summary>
	internal class AliasManager
	{
		/// <summary>The top reference nodes.</summary>
		internal ReferenceNode[] refTree = new ReferenceNode[0];

		private readonly HashSet<object> excluded = new HashSet<object>();

		/// <summary>Hides a reference node or function.</summary>
		public void Exclude(object item) { this.excluded.Add(item); }

		/// <summary>True if the node is hidden.</summary>
		public bool IsExcluded(ReferenceNode node) { return this.excluded.Contains(node); }

		/// <summary>True if the function is hidden.</summary>
		public bool IsExcluded(UltraCalcFunction function) { return this.excluded.Contains(function); }

		/// <summary>True if all nodes are hidden (or there are none).</summary>
		public bool AreExcluded(ReferenceNode[] nodes)
		{
			if (nodes != null)
				foreach (ReferenceNode node in nodes)
					if (!this.IsExcluded(node))
						return false;
			return true;
		}

		/// <summary>True if all functions are hidden (or there are none).</summary>
		public bool AreExcluded(UltraCalcFunction[] functions)
		{
			if (functions != null)
				foreach (UltraCalcFunction function in functions)
					if (!this.IsExcluded(function))
						return false;
			return true;
		}
	}
}
