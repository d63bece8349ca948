// Stand-in for the missing rest of the control library: a component that provides popup items by key.
namespace Infragistics.Win
{
	/// <summary>A component (such as a toolbars manager) that provides popup items by key.</summary>
	public interface IPopupItemProvider
	{
		/// <summary>Returns the keys of the popup items, or null when there are none.</summary>
		string[] GetPopupList();

		/// <summary>Returns the popup item with the given key, or null.</summary>
		IPopupItem GetPopupItem(string key);

		/// <summary>Returns the key when an item with it exists, otherwise null.</summary>
		string VerifyPopupItemKey(string key);
	}
}
