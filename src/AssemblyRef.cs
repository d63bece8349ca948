using System.Reflection;
using System.Runtime.CompilerServices;

//
// This file contains assembly-wide constants.
//

internal class AssemblyRef
{
    #region Constants

    // This constant is used in the ResourceManager construction
    public const string BaseResourceName = "Infragistics.Win.UltraWinCalcManager.FormulaBuilder.strings"; // 100% Complete

    /// <summary>
    /// Shared by the name constants below, so a change here renames both the assembly and the
    /// product.
    /// </summary>
    private const string AssemblyPrefix = "Infragistics"; // 100%

    /// <summary>
    /// Gives "Infragistics.Win.UltraWinCalcManager.v10.1.FormulaBuilder".
    /// </summary>
    internal const string AssemblyName = AssemblyPrefix + ".Win.UltraWinCalcManager.v10.1.FormulaBuilder"; // 100%

    internal const string AssemblyProduct = AssemblyPrefix + ".Win.UltraWinCalcManager"; // 100%

    /// <summary>
    /// Plain text, not built from the prefix.
    /// </summary>
    internal const string AssemblyDescriptionBase = "Infragistics UltraCalcManager component designer library"; // 100%

    // Valid configuration values are "Patch", "Beta", "Debug", and "Release".
    internal const string Configuration = "Release";

    // Should include space at the beginning if set. E.g. " (Pro)", " (Sample)"
    internal const string ProductTitleSuffix = "";
    #endregion // Constants
}
