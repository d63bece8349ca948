// Stand-in for the missing rest of the control library: the XPS document information preferences.
namespace Infragistics.Documents.Report.Preferences.XPS
{
	/// <summary>Which information the XPS document carries.</summary>
	public class XpsInfoPreferences
	{
		/// <summary>Which field is the creator.</summary>
		public CreatorType CreatorType { get; set; }
	}
}
