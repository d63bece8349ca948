/*
 * Base for references that stand for a single value rather than a tree. Every Find method returns
 * null, and the proxy is its own root with no parent. Its absolute name is "//" followed by
 * ElementName. Creating or building a reference whose root matches ElementName, compared without
 * case, returns the proxy itself. Any other reference is looked up through the calc manager given
 * to the constructor, which must not be null.
 */
#region Using directives

using System;
using Infragistics.Win.CalcEngine;
using Infragistics.Shared;

#endregion // Using directives

namespace Infragistics.Win.UltraWinCalcManager
{
    internal abstract class UltraCalcReferenceProxyBase : FormulaRefBase
    {
        // Fields
        private IUltraCalcManager calcManager;


        // Methods
        internal UltraCalcReferenceProxyBase(IUltraCalcManager calcManager)
        {
            if (calcManager == null)
            {
                throw new ArgumentNullException(SR.GetString("LE_Exception_20") );
            }
            this.calcManager = calcManager;
        }

        public override IUltraCalcReference FindItem(string name, int index, bool isRelative)
        {
            return null;
        }

        public override IUltraCalcReference FindItem(string name, string index)
        {
            return null;
        }

        public override IUltraCalcReference FindItem(string name)
        {
            return null;
        }

        public override IUltraCalcReference FindSummaryItem(string name)
        {
            return null;
        }

        public override IUltraCalcReference FindAll(string name)
        {
            return null;
        }


        // Properties
        public override RefBase BaseParent
        {
            get { return null; }
        }

        public override string AbsoluteName
        {
            // An ElementName of Total gives //Total.
            get { return "//" + ElementName; }
        }


        // Implementation
        protected override RefBase FindRoot()
        {
            return this;
        }

        public override IUltraCalcReference CreateReference(string inReference)
        {
            UltraRefParser parser = UltraRefParser.ParseReference(inReference);
            if (String.Compare(ElementName, parser.RootName, true) == 0)
            {
                return this;
            }
            // Unmatched names go to the manager, and a null result becomes an
            // UltraCalcReferenceError naming the reference instead of returning null.
            IUltraCalcReference reference = calcManager.GetReference(inReference);
            if (reference == null)
            {
                return new UltraCalcReferenceError(inReference, "Could not find Reference");
            }
            return reference;
        }

        protected override IUltraCalcReference BuildReference(RefParser buildRP, bool forceDataRef)
        {
            // Only the first part of the parsed reference is compared; other references fall back
            // to the base builder.
            if (String.Compare(buildRP[0].Name, ElementName, true) == 0)
            {
                return this;
            }
            return base.BuildReference(buildRP, forceDataRef);
        }

        /// <summary>
        /// References are returned as given, without resolving.
        /// </summary>
        public override IUltraCalcReference ResolveReference(IUltraCalcReference reference, ResolveReferenceType referenceType)
        {
            return reference;
        }
    }
}
