// Stand-in for the missing rest of the control library: which report field is the XPS creator.
namespace Infragistics.Documents.Report.Preferences.XPS
{
	/// <summary>Which document information field is written as the XPS creator.</summary>
	public enum CreatorType
	{
		/// <summary>The creator.</summary>
		Creator,
		/// <summary>The author.</summary>
		Author,
		/// <summary>The company.</summary>
		Company,
		/// <summary>The manager.</summary>
		Manager,
	}
}
