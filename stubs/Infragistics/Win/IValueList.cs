// Stand-in for the missing rest of the control library: a list of values an editor can choose from.
namespace Infragistics.Win
{
	/// <summary>A list of values an editor can choose from.</summary>
	public interface IValueList
	{
		/// <summary>The text shown for a value; the index of the item is returned through the ref parameter.</summary>
		string GetText(object dataValue, ref int index);

		/// <summary>The value of a text; the index of the item is returned through the ref parameter.</summary>
		object GetValue(string text, ref int index);
	}
}
