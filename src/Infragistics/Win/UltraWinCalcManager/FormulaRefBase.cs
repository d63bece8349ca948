/*
 * Holds the formula of a calc reference: SetFormula stores it, Formula returns it, and
 * HasFormulaSyntaxError is true only when a formula is stored and that formula reports a syntax
 * error.
 */
#region Using directives

using Infragistics.Win.CalcEngine;

#endregion // Using directives

namespace Infragistics.Win.UltraWinCalcManager
{
    internal abstract class FormulaRefBase : RefBase
    {
        // Fields
        private IUltraCalcFormula formula;


        // Methods
        internal FormulaRefBase()
        {
        }


        // Properties
        internal bool HasFormulaSyntaxError
        {
            get { return ((Formula != null) && Formula.HasSyntaxError); }
        }

        public override IUltraCalcFormula Formula
        {
            get { return formula; }
        }


        // Implementation
        internal void SetFormula(IUltraCalcFormula formula)
        {
            this.formula = formula;
        }
    }
}
