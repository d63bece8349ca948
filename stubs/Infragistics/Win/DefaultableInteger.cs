// Stand-in for the missing rest of the control library: an integer property value that can be left at its default.
namespace Infragistics.Win
{
	/// <summary>An integer setting; Default (-1) leaves the control's own value.</summary>
	public enum DefaultableInteger
	{
		/// <summary>The control's own value.</summary>
		Default = -1
	}
}
