using Infragistics.Win;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// An object that offers a value list to look values up in (the attendees grid's list of
    /// attendees and resources).
    /// </summary>
    public interface ILookup
    {
        /// <summary>Gets the value list.</summary>
        ValueList ValueList { get; }
    }
}
