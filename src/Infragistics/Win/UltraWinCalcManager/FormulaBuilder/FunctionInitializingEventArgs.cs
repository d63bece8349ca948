/*
 * Packages a calc function and its formula provider for handlers of a cancelable event, who can
 * set the inherited Cancel flag. Both values are set once by the constructor and are only read
 * afterwards.
 */
namespace Infragistics.Win.UltraWinCalcManager.FormulaBuilder
{
	/// <summary>
	/// FunctionInitializingEventArgs class.
	/// </summary>
    public class FunctionInitializingEventArgs : System.ComponentModel.CancelEventArgs
	{
		#region Private Members

		private Infragistics.Win.CalcEngine.UltraCalcFunction function;

		private Infragistics.Win.CalcEngine.IFormulaProvider formulaProvider;
		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="function">The function.</param>
		/// <param name="formulaProvider">The associated IFormulaProvider.</param>
		public FunctionInitializingEventArgs(Infragistics.Win.CalcEngine.UltraCalcFunction function, Infragistics.Win.CalcEngine.IFormulaProvider formulaProvider)
		{
			// Neither argument is checked, so a null passed here comes back unchanged from the
			// matching property.
			this.function = function;

			this.formulaProvider = formulaProvider;
		}

		#endregion //Constructor	

		#region Public Properties

		#region Function

		/// <summary>
		/// Gets the function.
		/// </summary>
		public Infragistics.Win.CalcEngine.UltraCalcFunction Function
		{
			get { return this.function; }
		}

		#endregion //Function

		#region FormulaProvider
		/// <summary>
		/// Gets the IFormulaProvider.
		/// </summary>
		public Infragistics.Win.CalcEngine.IFormulaProvider FormulaProvider
		{
			// The cast is to the field's own declared type, so the stored reference comes back as
			// is, null included.
			get { return this.formulaProvider as Infragistics.Win.CalcEngine.IFormulaProvider; }
		}
		#endregion //FormulaProvider

		#endregion //Public Properties
	}
}
