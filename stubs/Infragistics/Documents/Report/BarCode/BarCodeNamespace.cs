// Stand-in for the missing rest of the control library: the namespace Infragistics.Documents.Report.BarCode, which the program imports (FormMeetingResponse.cs) and takes no type from.
namespace Infragistics.Documents.Report.BarCode
{
}
