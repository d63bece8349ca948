namespace Infragistics.Win.UltraWinCalcManager.FormulaBuilder
{
	/// <summary>
	/// OperandInitializingEventArgs class.
	/// </summary>
    public class OperandInitializingEventArgs : System.ComponentModel.CancelEventArgs
	{
		#region Private Members

		/// <summary>
		/// Set once in the constructor and exposed read-only, so a handler can inspect the operand
		/// but cannot rename it; only the inherited Cancel flag is writable.
		/// </summary>
		private string operandName;
		private object operandContext;

		private Infragistics.Win.CalcEngine.IFormulaProvider formulaProvider;

		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="operandName">A unique string identifying the operand name.</param>
		/// <param name="operandContext">The owner context of the operand.</param>
		/// <param name="formulaProvider">The associated IFormulaProvider.</param>
		public OperandInitializingEventArgs(string operandName, object operandContext, Infragistics.Win.CalcEngine.IFormulaProvider formulaProvider)
		{
			// Arguments are stored as given, without checks, so a null name, context or provider
			// reaches handlers unchanged.
			this.operandName = operandName;
			this.operandContext = operandContext;
			this.formulaProvider = formulaProvider;
		}

		#endregion //Constructor	

		#region Public Properties

		#region OperandName
		/// <summary>
		/// Gets the Operand Name.
		/// </summary>
		public string OperandName 
		{
			get { return this.operandName; }
		}
		#endregion //OperandName

		#region OperandContext
		/// <summary>
		/// Gets the Operand Context.
		/// </summary>
		public object OperandContext
		{
			// Typed as object because the owner context can be any kind of value; handlers must
			// cast it themselves.
			get { return this.operandContext; }
		}
		#endregion //OperandContext

		#region FormulaProvider
		/// <summary>
		/// Gets the IFormulaProvider.
		/// </summary>
		public Infragistics.Win.CalcEngine.IFormulaProvider FormulaProvider
		{
			// The field already has this type, so a null provider simply comes back as null.
			get { return this.formulaProvider as Infragistics.Win.CalcEngine.IFormulaProvider; }
		}
		#endregion //FormulaProvider

		#endregion //Public Properties
	}
}
