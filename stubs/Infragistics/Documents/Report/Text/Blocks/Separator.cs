// Stand-in for the missing rest of the control library: a separator between the words of report text.
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>A blank, tab or line end between words.</summary>
	internal abstract class Separator : Unit, ISeparator
	{
		/// <summary>Creates the separator.</summary>
		protected Separator( Style style, Hyperlink hyperlink )
			: base( style, hyperlink )
		{
		}

		/// <summary>Separator.</summary>
		public override UnitType Type { get { return UnitType.Separator; } }

		/// <summary>The separator's own kind.</summary>
		protected abstract SeparatorType SeparatorType { get; }

		SeparatorType ISeparator.Type { get { return this.SeparatorType; } }
	}
}
