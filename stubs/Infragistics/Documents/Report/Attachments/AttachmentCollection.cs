// Stand-in for the missing rest of the control library: the files attached to a report.
using System.Collections.Generic;

namespace Infragistics.Documents.Report.Attachments
{
	/// <summary>The files attached to a report.</summary>
	internal class AttachmentCollection : List<Attachment>
	{
	}
}
