// Stand-in for the missing rest of the control library: the XPS output preferences of a report.
namespace Infragistics.Documents.Report.Preferences.XPS
{
	/// <summary>The XPS output preferences.</summary>
	public class XpsPreferences
	{
		private XpsInfoPreferences info = new XpsInfoPreferences();

		/// <summary>Document information.</summary>
		public XpsInfoPreferences Info { get { return this.info; } }
	}
}
