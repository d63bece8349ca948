// Stand-in for the missing rest of the control library: what a value list's items show (kept as set).
namespace Infragistics.Win
{
	/// <summary>What a value list's items show.</summary>
	partial class ValueList
	{
		/// <summary>What the items show (text, picture or both).</summary>
		public ValueListDisplayStyle DisplayStyle { get; set; }
	}
}
