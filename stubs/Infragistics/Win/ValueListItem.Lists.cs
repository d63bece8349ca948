// Stand-in for the missing rest of the control library: releasing a value list item.
namespace Infragistics.Win
{
	/// <summary>Releasing a value list item.</summary>
	partial class ValueListItem : System.IDisposable
	{
		/// <summary>Releases the item (it holds nothing that needs releasing).</summary>
		public void Dispose()
		{
		}
	}
}
