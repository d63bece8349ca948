using Infragistics.Shared;

/// <summary>
/// Holds one shared static instance for the whole assembly.
/// </summary>
internal class ResourceCustomizerLocator
{
    // This class is used to locate when chceking which resource customizer is being used.

    internal static readonly ResourceCustomizer Customizer = new ResourceCustomizer();
}
