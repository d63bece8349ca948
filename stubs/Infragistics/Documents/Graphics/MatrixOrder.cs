// Stand-in for the missing rest of the control library: the order of matrix products.
namespace Infragistics.Documents.Graphics
{
	/// <summary>Which side a matrix product applies the other matrix on.</summary>
	public enum MatrixOrder
	{
		/// <summary>The other matrix first.</summary>
		Prepend,
		/// <summary>The other matrix last.</summary>
		Append,
	}
}
