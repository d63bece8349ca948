/*
 * Holds compile-time string constants naming this assembly, its design assembly and its string
 * resources, built by joining a shared prefix with fixed version text.
 */
using System;
using System.Resources;

namespace Infragistics.Win.UltraWinGauge
{
    internal class AssemblyRef
    {
        internal const string AssemblyPrefix = "Infragistics";
        private const string AssemblyVersionString = "Version=10.1.20101.1008, Culture=neutral";
        internal const string AssemblyProductString = AssemblyPrefix + ".Win.UltraWinGauge.v10.1";

        /// <summary>
        /// Combines the design assembly name with the version and culture fields into one full
        /// assembly display name.
        /// </summary>
        public const string GaugeDesignDll = AssemblyPrefix + ".Win.UltraWinGauge.v10.1.Design, " + AssemblyVersionString;

        public const string StringsResourceName = "Infragistics.Win.UltraWinGauge.Core.Strings";


        #region APISpec

        internal const string BuildConfig = "Release";

        internal const string BuildSuffix = "";

        #endregion // APISpec

        /// <summary>
        /// The private constructor keeps the class from being created, so its members are used only
        /// as constants.
        /// </summary>
        private AssemblyRef()
        {
        }
    }
}
