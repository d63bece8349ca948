using System;
using System.IO;
using Xunit;

// The program keeps its data in one folder beside the program; tests that save and load it run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Selmezo.Tests
{
    internal static class TestRun
    {
        /// <summary>
        /// Each run starts with an empty data folder beside the test host (the program's data
        /// location, not the test assembly's folder), so what an earlier run saved there changes no test,
        /// and with the English language loaded.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void ClearDataFolder()
        {
            string folder = Pribedex.Applications.Selmezo.ProgramSettings.SaveDataLocation;
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            // A main window made before any test loaded the language would load none, and the
            // tests of the classes that run after it would read empty names.
            TestLanguage.UseEnglish();
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>Marks the method the runtime calls when the test assembly loads (not in net48's library).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
