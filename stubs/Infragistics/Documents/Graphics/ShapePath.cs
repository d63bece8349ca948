// Stand-in for the missing rest of the control library: the shapes of a document surface drawn as paths.
using System;

namespace Infragistics.Documents.Graphics
{
	/// <summary>
	/// Draws the composite shapes (rounded rectangles, polygons, ellipses, arcs, pies, chords,
	/// cardinal curves, Bézier runs) with a surface's path calls: StartShape, MoveTo, LineTo, CurveTo,
	/// ClosePath, EndShape. Angles are in degrees, clockwise from the x axis (y grows downwards).
	/// </summary>
	internal static class ShapePath
	{
		private const float Kappa = 0.5522848f;

		/// <summary>A rectangle.</summary>
		public static void Rectangle( IGraphics g, float x, float y, float width, float height, PaintMode mode )
		{
			g.StartShape( mode );
			g.MoveTo( x, y );
			g.LineTo( x + width, y );
			g.LineTo( x + width, y + height );
			g.LineTo( x, y + height );
			g.ClosePath();
			g.EndShape();
		}

		/// <summary>A rectangle with corners rounded as ellipses of the given width and height.</summary>
		public static void RoundedRect( IGraphics g, float x, float y, float width, float height, float cornerWidth, float cornerHeight, PaintMode mode )
		{
			float rx = Math.Min( cornerWidth / 2f, width / 2f ), ry = Math.Min( cornerHeight / 2f, height / 2f );
			float kx = rx * Kappa, ky = ry * Kappa;
			float r = x + width, b = y + height;
			g.StartShape( mode );
			g.MoveTo( x + rx, y );
			g.LineTo( r - rx, y );
			g.CurveTo( r - rx + kx, y, r, y + ry - ky, r, y + ry );
			g.LineTo( r, b - ry );
			g.CurveTo( r, b - ry + ky, r - rx + kx, b, r - rx, b );
			g.LineTo( x + rx, b );
			g.CurveTo( x + rx - kx, b, x, b - ry + ky, x, b - ry );
			g.LineTo( x, y + ry );
			g.CurveTo( x, y + ry - ky, x + rx - kx, y, x + rx, y );
			g.ClosePath();
			g.EndShape();
		}

		/// <summary>Connected lines through the points, or a polygon when closed.</summary>
		public static void Lines( IGraphics g, Point[] points, bool closed, PaintMode mode )
		{
			if ( points == null || points.Length == 0 )
				return;
			g.StartShape( mode );
			g.MoveTo( points[0].X, points[0].Y );
			for ( int i = 1; i < points.Length; i++ )
				g.LineTo( points[i].X, points[i].Y );
			if ( closed )
				g.ClosePath();
			g.EndShape();
		}

		/// <summary>An ellipse in the rectangle.</summary>
		public static void Ellipse( IGraphics g, float x, float y, float width, float height, PaintMode mode )
		{
			g.StartShape( mode );
			AddArc( g, x, y, width, height, 0f, 360f, true );
			g.ClosePath();
			g.EndShape();
		}

		/// <summary>An arc of the ellipse in the rectangle, from the start angle over the sweep; a pie joins its ends to the centre, a chord joins them to each other.</summary>
		public static void Arc( IGraphics g, float x, float y, float width, float height, float start, float sweep, bool pie, bool chord, PaintMode mode )
		{
			g.StartShape( mode );
			if ( pie )
			{
				g.MoveTo( x + width / 2f, y + height / 2f );
				AddArc( g, x, y, width, height, start, sweep, false );
			}
			else
				AddArc( g, x, y, width, height, start, sweep, true );
			if ( pie || chord )
				g.ClosePath();
			g.EndShape();
		}

		/// <summary>A cardinal spline through the points with the tension, closed or open.</summary>
		public static void Curve( IGraphics g, Point[] points, float tension, bool closed, PaintMode mode )
		{
			if ( points == null || points.Length < 2 )
				return;
			int n = points.Length;
			g.StartShape( mode );
			g.MoveTo( points[0].X, points[0].Y );
			int segments = closed ? n : n - 1;
			for ( int i = 0; i < segments; i++ )
			{
				Point p0 = points[closed ? ( i - 1 + n ) % n : Math.Max( i - 1, 0 )];
				Point p1 = points[i];
				Point p2 = points[( i + 1 ) % n];
				Point p3 = points[closed ? ( i + 2 ) % n : Math.Min( i + 2, n - 1 )];
				float t = tension / 3f;
				g.CurveTo( p1.X + ( p2.X - p0.X ) * t, p1.Y + ( p2.Y - p0.Y ) * t, p2.X - ( p3.X - p1.X ) * t, p2.Y - ( p3.Y - p1.Y ) * t, p2.X, p2.Y );
			}
			if ( closed )
				g.ClosePath();
			g.EndShape();
		}

		/// <summary>Bézier segments: the first point, then three points a segment.</summary>
		public static void Beziers( IGraphics g, Point[] points, PaintMode mode )
		{
			if ( points == null || points.Length == 0 )
				return;
			g.StartShape( mode );
			g.MoveTo( points[0].X, points[0].Y );
			for ( int i = 1; i + 2 < points.Length; i += 3 )
				g.CurveTo( points[i].X, points[i].Y, points[i + 1].X, points[i + 1].Y, points[i + 2].X, points[i + 2].Y );
			g.EndShape();
		}

		private static void AddArc( IGraphics g, float x, float y, float width, float height, float start, float sweep, bool move )
		{
			float rx = width / 2f, ry = height / 2f, cx = x + rx, cy = y + ry;
			int parts = Math.Max( 1, (int)Math.Ceiling( Math.Abs( sweep ) / 90f ) );
			double step = sweep / parts * Math.PI / 180.0;
			double a = start * Math.PI / 180.0;
			float k = (float)( 4.0 / 3.0 * Math.Tan( step / 4.0 ) );
			if ( move )
				g.MoveTo( cx + rx * (float)Math.Cos( a ), cy + ry * (float)Math.Sin( a ) );
			else
				g.LineTo( cx + rx * (float)Math.Cos( a ), cy + ry * (float)Math.Sin( a ) );
			for ( int i = 0; i < parts; i++ )
			{
				float c1 = (float)Math.Cos( a ), s1 = (float)Math.Sin( a );
				a += step;
				float c2 = (float)Math.Cos( a ), s2 = (float)Math.Sin( a );
				g.CurveTo( cx + rx * ( c1 - k * s1 ), cy + ry * ( s1 + k * c1 ), cx + rx * ( c2 + k * s2 ), cy + ry * ( s2 - k * c2 ), cx + rx * c2, cy + ry * s2 );
			}
		}
	}
}
