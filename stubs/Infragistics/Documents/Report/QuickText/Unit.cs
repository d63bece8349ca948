// Stand-in for the missing rest of the control library: one unit (word, blank or line end) of a line of quick text.
namespace Infragistics.Documents.Report.QuickText
{
	/// <summary>One unit of a line of quick text, with its measured width and the stretch justification gives it.</summary>
	internal abstract class Unit
	{
		/// <summary>The kind of unit.</summary>
		public abstract UnitType Type { get; }
		/// <summary>Measured width.</summary>
		public float Width { get; set; }
		/// <summary>Extra width from justification.</summary>
		public float ExtraWidth { get; set; }
	}
}
