// Stand-in for the missing rest of the control library: an affine transformation.
namespace Infragistics.Documents.Graphics
{
	/// <summary>
	/// An affine transformation [a b c d e f]: x' = a x + c y + e, y' = b x + d y + f.
	/// </summary>
	public class Matrix
	{
		private float[] m;

		/// <summary>The identity.</summary>
		public Matrix() : this( 1f, 0f, 0f, 1f, 0f, 0f )
		{
		}

		/// <summary>Creates the matrix from its six elements.</summary>
		public Matrix( float a, float b, float c, float d, float e, float f )
		{
			this.m = new float[] { a, b, c, d, e, f };
		}

		/// <summary>The six elements a, b, c, d, e, f.</summary>
		public float[] Elements { get { return (float[])this.m.Clone(); } }

		/// <summary>Combines this matrix with the other; Append applies the other after this one.</summary>
		public void Multiply( Matrix other, MatrixOrder order )
		{
			float[] p = order == MatrixOrder.Append ? this.m : other.m;
			float[] q = order == MatrixOrder.Append ? other.m : this.m;
			this.m = new float[]
			{
				p[0] * q[0] + p[1] * q[2],
				p[0] * q[1] + p[1] * q[3],
				p[2] * q[0] + p[3] * q[2],
				p[2] * q[1] + p[3] * q[3],
				p[4] * q[0] + p[5] * q[2] + q[4],
				p[4] * q[1] + p[5] * q[3] + q[5],
			};
		}

		/// <summary>Appends a translation.</summary>
		public void Translate( float dx, float dy )
		{
			this.Multiply( new Matrix( 1f, 0f, 0f, 1f, dx, dy ), MatrixOrder.Prepend );
		}

		/// <summary>A copy.</summary>
		public Matrix Clone()
		{
			return new Matrix( this.m[0], this.m[1], this.m[2], this.m[3], this.m[4], this.m[5] );
		}
	}
}
