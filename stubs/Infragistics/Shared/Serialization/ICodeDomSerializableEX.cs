// Stand-in for the missing rest of the control library: a designer-serializable object that can be reset.
namespace Infragistics.Shared.Serialization
{
	/// <summary>A designer-serializable object that can be reset.</summary>
	public interface ICodeDomSerializableEX : ICodeDomSerializable
	{
		/// <summary>Resets the object to its defaults.</summary>
		void Reset();
	}
}
