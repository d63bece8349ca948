// Stand-in for the missing rest of the control library: an object with a key.
namespace Infragistics.Shared
{
	/// <summary>An object with a key.</summary>
	public interface IKeyedSubObject
	{
		/// <summary>The key.</summary>
		string Key { get; set; }
	}
}
