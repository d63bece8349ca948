// Stand-in for the missing rest of the control library: an object that tells the designer whether to serialize it.
namespace Infragistics.Shared.Serialization
{
	/// <summary>An object that tells the designer whether to serialize it.</summary>
	public interface ICodeDomSerializable
	{
		/// <summary>True if the object needs serializing.</summary>
		bool ShouldSerialize();
	}
}
