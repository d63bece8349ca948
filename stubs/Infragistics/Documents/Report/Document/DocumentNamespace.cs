// Stand-in for the missing rest of the control library: the namespace Infragistics.Documents.Report.Document, which the program imports (FormMeetingResponse.cs) and takes no type from.
namespace Infragistics.Documents.Report.Document
{
}
