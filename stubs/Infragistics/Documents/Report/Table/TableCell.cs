// Stand-in for the missing rest of the control library: a cell of a report table row.
using System;
using System.Collections.Generic;
using Infragistics.Documents.Graphics;
using Infragistics.Documents.Report.Projection;

namespace Infragistics.Documents.Report.Table
{
	/// <summary>
	/// A cell of a table row: its content (one piece below the other) measured into one area of the
	/// width the row gives it (ActiveWidth, margins outside it).
	/// </summary>
	internal class TableCell : DecoratedBlock, ITableCell
	{
		private static readonly ContentAlignment DefaultAlignment = new ContentAlignment();
		private List<Element> content = new List<Element>();
		private int next;
		private bool measured;
		private TableRow parent;

		/// <summary>Creates the cell of the row.</summary>
		public TableCell( Report report, TableRow row )
			: base( report )
		{
			this.parent = row;
		}

		/// <summary>The width.</summary>
		public Width Width
		{
			get { return this._width; }
			set
			{
				if ( value == null )
					throw new ArgumentNullException();
				this._width = value;
			}
		}
		/// <summary>The width the row gives the content area.</summary>
		public float ActiveWidth { get; set; }
		/// <summary>True when all the content is placed.</summary>
		public bool Measured { get { return this.measured; } }
		/// <summary>Where the content sits, or null for left, top.</summary>
		public ContentAlignment Alignment { get; set; }
		/// <summary>The alignment, left, top when none is set.</summary>
		internal ContentAlignment AlignmentResolved { get { return this.Alignment ?? DefaultAlignment; } }

		/// <summary>Sets the row.</summary>
		public void InitializeParent( TableRow row )
		{
			this.parent = row;
		}

		/// <summary>Fixed: its width; relative: its share of the scene; otherwise the widest content (all of the scene when empty); margins included.</summary>
		public override Bounds GetBounds( Composition composition, IGraphics graphics )
		{
			Margins margins = this.MarginsResolved;
			float extra = margins.Left + margins.Right + ( this._paddings != null ? this._paddings.Left + this._paddings.Right : 0f );
			switch ( this._width.Type )
			{
				case WidthType.Fixed:
					float value = ( (FixedWidth)this._width ).Value;
					return new Bounds( value + margins.Left + margins.Right, value + margins.Left + margins.Right );
				case WidthType.Relative:
					RelativeWidth relative = (RelativeWidth)this._width;
					float width = composition.Scene.Width * relative.Value / 100f;
					if ( relative.Constraint != null )
						width = relative.Constraint.Apply( width );
					return new Bounds( width, width );
			}
			if ( this.content.Count == 0 )
				return new Bounds( extra, composition.Scene.Width );
			float min = 0f, max = 0f;
			foreach ( Element element in this.content )
			{
				Bounds bounds = element.GetBounds( composition, graphics );
				min = Math.Max( min, bounds.Min );
				max = Math.Max( max, bounds.Max );
			}
			return new Bounds( min + extra, max + extra );
		}

		/// <summary>Measures the rest of the content into a new area added last to the composition (none when nothing fits).</summary>
		public override MeasureResult Measure( Composition composition, IGraphics graphics, MeasureMode mode )
		{
			Margins margins = this.MarginsResolved;
			Composition area = new Composition();
			area.Parent = composition;
			area.Left = composition.Scene.Left + margins.Left;
			area.Top = composition.Scene.Top;
			area.Width = this.ActiveWidth;
			area.Height = composition.Scene.Height;
			area.Borders = this.BordersResolved;
			area.Paddings = this._paddings;
			area.Background = this._background;
			area.ResetScene();
			MeasureResult result = MeasureResult.Ok;
			for ( ; this.next < this.content.Count; this.next++ )
			{
				result = this.content[this.next].Measure( area, graphics, mode );
				if ( result == MeasureResult.BreakBefore && area.Content.Count > 0 )
					result = MeasureResult.ContentBreak;
				if ( result != MeasureResult.Ok )
					break;
			}
			if ( result == MeasureResult.BreakBefore && mode == MeasureMode.Normal )
				return result;
			area.Height -= area.ResidualHeight;
			area.ResetScene();
			composition.Content.Add( area );
			this.measured = this.next >= this.content.Count;
			return this.measured ? MeasureResult.Ok : MeasureResult.ContentBreak;
		}

		/// <summary>Lets the visitor walk the cell.</summary>
		public override void Process( Visitor visitor )
		{
			visitor.Process( this );
			foreach ( Element element in this.content )
				element.Process( visitor );
			visitor.Exit( this );
		}

		/// <summary>Forgets the layout.</summary>
		public override void Reset()
		{
			foreach ( Element element in this.content )
				element.Reset();
			this.next = 0;
			this.measured = false;
			base.Reset();
		}

		/// <summary>Table cell.</summary>
		public override ElementType Type { get { return ElementType.TableCell; } }
	}
}
