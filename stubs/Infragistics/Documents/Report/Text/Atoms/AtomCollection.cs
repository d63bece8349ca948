// Stand-in for the missing rest of the control library: the content of report text.
using System.Collections.Generic;

namespace Infragistics.Documents.Report.Text.Atoms
{
	/// <summary>The pieces of a text's content in order.</summary>
	internal class AtomCollection : List<Atom>
	{
	}
}
