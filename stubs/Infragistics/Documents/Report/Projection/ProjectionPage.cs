// Stand-in for the missing rest of the control library: a laid-out page of a report.
using System;
using System.Collections.Generic;
using Infragistics.Documents.Graphics;

namespace Infragistics.Documents.Report.Projection
{
	/// <summary>A laid-out page: its size and the drawing of the content placed on it.</summary>
	public class ProjectionPage
	{
		private List<Action<IGraphics>> items = new List<Action<IGraphics>>();

		internal ProjectionPage( float width, float height )
		{
			this.Width = width;
			this.Height = height;
		}

		/// <summary>Width in points.</summary>
		public float Width { get; private set; }
		/// <summary>Height in points.</summary>
		public float Height { get; private set; }
		/// <summary>Position of the page in the whole report.</summary>
		public int AbsoluteIndex { get; set; }

		/// <summary>Adds drawing to the page.</summary>
		internal void Add( Action<IGraphics> item )
		{
			this.items.Add( item );
		}

		/// <summary>Draws the page's content.</summary>
		public void Draw( IGraphics graphics )
		{
			foreach ( Action<IGraphics> item in this.items )
			{
				graphics.SaveState();
				item( graphics );
				graphics.RestoreState();
			}
		}
	}
}
