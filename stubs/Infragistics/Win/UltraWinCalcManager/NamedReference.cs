// Stand-in for the missing rest of the control library: a named formula or value kept by the calc manager.
using Infragistics.Win.CalcEngine;

namespace Infragistics.Win.UltraWinCalcManager
{
	/// <summary>A named formula or value of a calc manager.</summary>
	public class NamedReference : IFormulaProvider
	{
		/// <summary>The reference the name stands for.</summary>
		public IUltraCalcReference Reference { get; set; }

		/// <summary>The formula.</summary>
		public string Formula { get; set; }

		/// <summary>The name formulas use.</summary>
		public string Key { get; set; }

		/// <summary>The name the reference is found by (its key).</summary>
		public string AbsoluteName { get { return this.Key; } }

		/// <summary>The collection holding the reference; null when not added.</summary>
		public NamedReferencesCollection ParentCollection { get; internal set; }

		/// <summary>The calc manager the name belongs to.</summary>
		public IUltraCalcManager CalcManager { get; set; }
	}
}
