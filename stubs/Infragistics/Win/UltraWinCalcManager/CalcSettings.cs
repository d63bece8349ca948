// Stand-in for the missing rest of the control library: the calc settings the calc manager keeps for a control.
using Infragistics.Win.CalcEngine;

namespace Infragistics.Win.UltraWinCalcManager
{
	/// <summary>The formula of a control, kept by the calc manager.</summary>
	public class CalcSettings : IFormulaProvider
	{
		/// <summary>The control's reference.</summary>
		public IUltraCalcReference Reference { get; set; }

		/// <summary>The formula.</summary>
		public string Formula { get; set; }

		/// <summary>The calc manager the settings belong to.</summary>
		public IUltraCalcManager CalcManager
		{
			get { return this.calcManager; }
			set { this.calcManager = value; }
		}

		internal IUltraCalcManager calcManager;
		internal System.Windows.Forms.Control control;

		/// <summary>The control the settings are for.</summary>
		public System.Windows.Forms.Control Control
		{
			get { return this.control; }
			set { this.control = value; }
		}

		/// <summary>The name formulas use for the control.</summary>
		public string Alias { get; set; }

		/// <summary>The alias, or the control's name when no alias is set.</summary>
		public string AliasResolved
		{
			get { return !string.IsNullOrEmpty(this.Alias) ? this.Alias : (this.control != null ? this.control.Name : null); }
		}

		/// <summary>The name of the control property the formula reads or writes.</summary>
		public string PropertyName { get; set; }

		/// <summary>The value written to the property when the formula fails.</summary>
		public object ErrorValue { get; set; }

		/// <summary>Where the error icon shows.</summary>
		public CalcErrorIconAlignment ErrorIconAlignment { get; set; } = CalcErrorIconAlignment.MiddleRight;

		/// <summary>Where the error icon shows (the set alignment).</summary>
		public CalcErrorIconAlignment ErrorIconAlignmentResolved
		{
			get { return this.ErrorIconAlignment; }
		}

		/// <summary>The type the property value is turned into before calculation; null keeps it.</summary>
		public System.Type TreatAsType { get; set; }

		/// <summary>True if the control has a property with the name.</summary>
		public bool DoesPropertyExist(string propertyName)
		{
			return this.control != null && !string.IsNullOrEmpty(propertyName)
				&& System.ComponentModel.TypeDescriptor.GetProperties(this.control)[propertyName] != null;
		}
	}
}
