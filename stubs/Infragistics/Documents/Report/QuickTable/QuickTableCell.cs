// Stand-in for the missing rest of the control library: a cell of a quick table row.
using System;
using System.Collections.Generic;
using Infragistics.Documents.Graphics;
using Infragistics.Documents.Report.Projection;

namespace Infragistics.Documents.Report.QuickTable
{
	/// <summary>
	/// A cell of a quick table row: its content (report elements, one below the other) measured
	/// into one area as wide as its columns less its margins, shrunk to the content's height. The row
	/// then gives all its cells the height of the tallest.
	/// </summary>
	internal abstract class QuickTableCell : DecoratedBlock
	{
		private int colSpan = 1;
		private int next;
		private bool measured;
		private QuickTableRow parent;

		/// <summary>The content.</summary>
		protected readonly List<Element> _content = new List<Element>();

		/// <summary>Creates the cell of the report.</summary>
		protected QuickTableCell( Report report )
			: base( report )
		{
			this.Alignment = new ContentAlignment();
		}

		/// <summary>How many columns the cell takes.</summary>
		public int ColSpan
		{
			get { return this.colSpan; }
			set
			{
				if ( value < 1 )
					throw new ArgumentOutOfRangeException( "value" );
				this.colSpan = value;
			}
		}

		/// <summary>The width of the cell's columns, margins included (set by the row).</summary>
		public float ActiveWidth { get; set; }
		/// <summary>True when all the content is placed.</summary>
		public bool Measured { get { return this.measured; } }
		/// <summary>Where the content sits in the cell.</summary>
		public ContentAlignment Alignment { get; set; }
		/// <summary>The row.</summary>
		public QuickTableRow Parent { get { return this.parent; } }

		/// <summary>Sets the row.</summary>
		public void InitializeParent( QuickTableRow row )
		{
			this.parent = row;
		}

		/// <summary>Places the content in the area the row sized.</summary>
		public void Align( Area area )
		{
			Composition composition = area as Composition;
			if ( composition != null )
				Composition.AlignVertical( composition, this.Alignment, Layout.Vertical );
		}

		/// <summary>Measures the rest of the content into a new area added last to the composition (none when nothing fits).</summary>
		public override MeasureResult Measure( Composition composition, IGraphics graphics, MeasureMode mode )
		{
			Margins margins = this.MarginsResolved;
			Composition area = new Composition();
			area.Parent = composition;
			area.Left = composition.Scene.Left + margins.Left;
			area.Top = composition.Scene.Top + margins.Top;
			area.Width = this.ActiveWidth - margins.Left - margins.Right;
			area.Height = composition.Scene.Height - margins.Top - margins.Bottom;
			area.Margins = margins;
			area.Borders = this.BordersResolved;
			area.Paddings = this._paddings;
			area.Background = this._background;
			area.ResetScene();
			MeasureResult result = MeasureResult.Ok;
			bool placed = false;
			for ( ; this.next < this._content.Count; this.next++ )
			{
				result = this._content[this.next].Measure( area, graphics, mode );
				if ( result == MeasureResult.BreakBefore )
				{
					if ( placed || area.Content.Count > 0 )
						result = MeasureResult.ContentBreak;
					break;
				}
				placed = true;
				if ( result == MeasureResult.ContentBreak )
					break;
			}
			if ( result == MeasureResult.BreakBefore && mode == MeasureMode.Normal )
				return result;
			area.Height -= area.ResidualHeight;
			area.ResetScene();
			composition.Content.Add( area );
			this.measured = this.next >= this._content.Count;
			return this.measured ? MeasureResult.Ok : MeasureResult.ContentBreak;
		}

		/// <summary>Lets the visitor walk the cell.</summary>
		public override void Process( Visitor visitor )
		{
			visitor.Process( this );
			foreach ( Element element in this._content )
				element.Process( visitor );
			visitor.Exit( this );
		}

		/// <summary>Forgets the layout: the content is measured from the start again.</summary>
		public override void Reset()
		{
			foreach ( Element element in this._content )
				element.Reset();
			this.next = 0;
			this.measured = false;
			base.Reset();
		}
	}
}
