/*
 * Represents a named reference in the calculation network. It is identified by the named
 * reference's absolute name and holds the last result assigned to it. Setting Value reports an
 * error result to the manager of the owning collection. When the stored value changes, an
 * UltraCalcManager is told that the named reference's result changed.
 */
#region Using directives

using Infragistics.Win.CalcEngine;

#endregion // Using directives

namespace Infragistics.Win.UltraWinCalcManager
{
    internal class UltraCalcNamedReferenceProxy : UltraCalcReferenceProxyBase
    {
        // Fields
        private NamedReference namedReference;
        private UltraCalcValue calcValue;
        /// <summary>
        /// True once a formula has been stored through SetFormula.
        /// </summary>
        internal bool IsFormulaReference
        {
            get
            {
                return Formula != null;
            }
        }
        // Methods
        public UltraCalcNamedReferenceProxy(IUltraCalcManager calcManager, NamedReference namedReference) : base(calcManager)
        {
            // Starts from the base value, so Value returns that until a result is assigned.
            calcValue = base.Value;
            this.namedReference = namedReference;
        }


        // Properties
        public override string ElementName
        {
            get { return namedReference.AbsoluteName; }
        }

        public override UltraCalcValue Value
        {
            get { return calcValue; }
            set
            {
                if (value != null)
                {
                    UltraCalcErrorValue errorValue = value.Value as UltraCalcErrorValue;
                    if (errorValue != null && namedReference.ParentCollection != null)
                    {
                        // Every error value of a reference in a collection is reported, even when it equals the current value.
                        namedReference.ParentCollection.CalcManager.RaiseFormulaError(this, null, errorValue, null);
                    }
                }
                // A change notice is raised only when the new value differs from the stored one
                // and the reference belongs to a collection whose manager is an UltraCalcManager.
                if (value != calcValue)
                {
                    calcValue = value;
                    if (namedReference.ParentCollection != null)
                    {
                        UltraCalcManager calcManager = namedReference.ParentCollection.CalcManager as UltraCalcManager;
                        if (calcManager != null)
                        {
                            calcManager.RaiseNamedReferenceResultChanged(namedReference);
                        }
                    }
                }
            }
        }

        public override object Context
        {
            get { return namedReference; }
        }
    }
}
