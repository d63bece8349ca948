// Stand-in for the missing rest of the control library: the base of measured report elements.
using Infragistics.Documents.Graphics;

namespace Infragistics.Documents.Report
{
	/// <summary>
	/// The base of the report elements that measure themselves into a composition, resuming from
	/// _state when called again on a new page.
	/// </summary>
	internal abstract class Element
	{
		/// <summary>The step measuring resumes from.</summary>
		protected MeasureState _state;
		/// <summary>Whether the current measuring follows a break the element asked for.</summary>
		protected bool _freshBreak;
		/// <summary>The panel that positions the element, or null when it flows.</summary>
		protected LayoutPanel _panel;

		/// <summary>The report.</summary>
		protected Report _report;

		/// <summary>Creates the element of the report.</summary>
		protected Element( Report report )
		{
			this._report = report;
			this._state = MeasureState.Start;
		}

		/// <summary>The report.</summary>
		public Report Report { get { return this._report; } }

		/// <summary>The narrowest and widest width the element takes in the composition; by default all of its scene.</summary>
		public virtual Bounds GetBounds( Projection.Composition composition, IGraphics graphics )
		{
			return new Bounds( 0f, composition.Scene.Width );
		}

		/// <summary>The kind of element.</summary>
		public abstract ElementType Type { get; }

		/// <summary>Measures the element into the composition.</summary>
		public abstract MeasureResult Measure( Projection.Composition composition, IGraphics graphics, MeasureMode mode );

		/// <summary>Lets the visitor walk the element.</summary>
		public abstract void Process( Visitor visitor );

		/// <summary>Forgets the last layout, so the next measuring starts over.</summary>
		public virtual void Reset()
		{
			this._state = MeasureState.Start;
			this._freshBreak = false;
		}
	}
}
