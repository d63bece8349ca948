/*
 * Thin RefParser subclass that parses a reference string and exposes RootName, the name of its
 * first part, which proxies compare with their element name to recognize references to themselves.
 */
#region Using directives

using Infragistics.Win.CalcEngine;

#endregion // Using directives

namespace Infragistics.Win.UltraWinCalcManager
{
    internal class UltraRefParser : RefParser
    {
        // Methods
        internal UltraRefParser()
        {
        }

        internal UltraRefParser(RefParser refParser) : base(refParser)
        {
        }

        internal UltraRefParser(string reference) : base(reference)
        {
        }

        internal static UltraRefParser ParseReference(string refName)
        {
            return new UltraRefParser(refName);
        }


        // Properties
        internal string RootName
        {
            get { return this[0].Name; }
        }
    }
}
